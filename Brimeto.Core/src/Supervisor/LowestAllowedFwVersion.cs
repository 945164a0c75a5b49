/*
 * Wraps one PackageVersion as device variable 65306, and serializes it alone. PackageVersion's
 * parameterless constructor supplies the default. ToBinaryStream delegates straight to the
 * version's own writer, and ParseBinaryStream unpacks it and sets Parsed. Equality compares only
 * the wrapped version.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    
    
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Lowest allowed FW Version allowed to downgrade to")]
    public class LowestAllowedFwVersion : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Must match the value returned by Variable_Id.
        /// </summary>
        public const ushort VariableId = 65306;
        private PackageVersion current;
        
        public LowestAllowedFwVersion()
        {
            // The initial version comes from PackageVersion's parameterless constructor.
            this.current = new PackageVersion();
        }
        
        public LowestAllowedFwVersion(PackageVersion current)
        {
            this.current = current;
        }
        
        [Description("Firmware downgrade is not possible below this version")]
        public PackageVersion Current
        {
            get
            {
                return this.current;
            }
            set
            {
                this.current = value;
            }
        }
        
        public override ushort Variable_Id
        {
            get
            {
                return 65306;
            }
        }
        
        public override System.UInt16 Category
        {
            get
            {
                return 2;
            }
        }
        
        public override byte Func_InterfaceId
        {
            get
            {
                return 255;
            }
        }
        
        /// <summary>
        /// Every instance hashes to 0, so equal objects always share a hash. Hashed lookups rely on
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        public override bool Equals(object obj)
        {
            LowestAllowedFwVersion val;
            if ((obj == null))
            {
                return false;
            }
            // Field comparison happens only for exactly this type. Otherwise base.Equals answers.
            if ((obj.GetType() == typeof(LowestAllowedFwVersion)))
            {
                val = ((LowestAllowedFwVersion)(obj));
                // PackageVersion's Equals decides whether two versions are the same.
                if (!((object)(this.current)).Equals(val.current))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        
        public static bool operator ==(LowestAllowedFwVersion a, LowestAllowedFwVersion b)
        {
            // Null operands: both null are equal, and only the left one null is unequal. Otherwise
            // Equals is called.
            if (((object.ReferenceEquals(a, null)) 
                        && (object.ReferenceEquals(b, null))))
            {
                return true;
            }
            if (object.ReferenceEquals(a, null))
            {
                return false;
            }
            return a.Equals(b);
        }
        
        public static bool operator !=(LowestAllowedFwVersion a, LowestAllowedFwVersion b)
        {
            // Negation of ==.
            return (a == b == false);
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The whole stream content is whatever PackageVersion writes.
                this.current.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Parsed becomes Ok only after the version has been read.
                Globals.UnPack<PackageVersion>(reader, out this.current);
                this.Parsed = Brimeto.Types.ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // Marks the failure before rethrowing.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
