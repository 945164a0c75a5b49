/*
 * Describes a device by name, a 16-bit capability id and a 32-bit serial number, as a data type
 * with type id 65025. It derives from DeviceValueType, not VariableType, and has no category or
 * interface id. ToBinaryStream writes name, capabilityId and serialNumber in that order, and
 * ParseBinaryStream reads them back in the same order and sets Parsed. Equality requires all three
 * fields to match.
 */
namespace Brimeto.Core.SupervisorDiagnostic
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    
    
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Data()]
    public class MissingInfo : DeviceValueType
    {
        /// <summary>
        /// Same number as the literal returned by Type_Id.
        /// </summary>
        public const ushort TypeId = 65025;
        private TStringA name;
        private TU16 capabilityId;
        private TU32 serialNumber;
        
        public MissingInfo()
        {
            // Each field starts from its type's parameterless constructor, so the default content
            // is decided by TStringA, TU16 and TU32.
            this.name = new TStringA();
            this.capabilityId = new TU16();
            this.serialNumber = new TU32();
        }
        
        public MissingInfo(TStringA name, TU16 capabilityId, TU32 serialNumber)
        {
            this.name = name;
            this.capabilityId = capabilityId;
            this.serialNumber = serialNumber;
        }
        
        [Description("Name of the device ")]
        public TStringA Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        
        [Description("Capability id for the device")]
        public TU16 CapabilityId
        {
            get
            {
                return this.capabilityId;
            }
            set
            {
                this.capabilityId = value;
            }
        }
        
        [Description("Serial number for the device")]
        public TU32 SerialNumber
        {
            get
            {
                return this.serialNumber;
            }
            set
            {
                this.serialNumber = value;
            }
        }
        
        public override ushort Type_Id
        {
            get
            {
                return 65025;
            }
        }
        
        /// <summary>
        /// One hash for every instance. Equal objects therefore share it, and hashed lookups rest
        /// on Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        public override bool Equals(object obj)
        {
            MissingInfo val;
            if ((obj == null))
            {
                return false;
            }
            // Only an exact MissingInfo is compared field by field. Others go to base.Equals.
            if ((obj.GetType() == typeof(MissingInfo)))
            {
                val = ((MissingInfo)(obj));
                // Checks the fields in turn and returns false at the first mismatch, so a
                // differing name stops the comparison before the ids are looked at.
                if (!((object)(this.name)).Equals(val.name))
                {
                    return false;
                }
                if (!((object)(this.capabilityId)).Equals(val.capabilityId))
                {
                    return false;
                }
                if (!((object)(this.serialNumber)).Equals(val.serialNumber))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        
        public static bool operator ==(MissingInfo a, MissingInfo b)
        {
            // Both null are equal, and a null left side against a non-null right side is unequal.
            // Otherwise Equals decides and rejects a null right side.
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
        
        public static bool operator !=(MissingInfo a, MissingInfo b)
        {
            // Inverse of ==.
            return (a == b == false);
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The name comes first, then the capability id, then the serial number, and parsing
            // expects exactly this order.
            try
            {
                ((DeviceValueType)(this.name)).ToBinaryStream(writer);
                ((DeviceValueType)(this.capabilityId)).ToBinaryStream(writer);
                ((DeviceValueType)(this.serialNumber)).ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // Rethrows unchanged. Fields written before the failure remain in the writer.
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads in write order. Reordering these lines would misassign the values.
                Globals.UnPack<TStringA>(reader, out this.name);
                Globals.UnPack<TU16>(reader, out this.capabilityId);
                Globals.UnPack<TU32>(reader, out this.serialNumber);
                // Reached only after all three fields have been read.
                this.Parsed = Brimeto.Types.ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // Sets Failed and then rethrows.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
