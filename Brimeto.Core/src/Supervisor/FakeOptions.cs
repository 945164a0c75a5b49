/*
 * Carries a single flag as device variable 65303, and serializes it on its own. The flag is on by
 * default. ToBinaryStream and ParseBinaryStream move only that flag, Parsed records whether the
 * last read succeeded, and equality compares only the flag.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    
    
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Fake options if not set in instrument, released instrument will not support this")]
    public class FakeOptions : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Same value as the literal returned by Variable_Id.
        /// </summary>
        public const ushort VariableId = 65303;
        private TBool enabled;
        
        public FakeOptions()
        {
            // Starts as true, unlike the flag in ConfigurationKeys, which starts false.
            this.enabled = new TBool(true);
        }
        
        public FakeOptions(TBool enabled)
        {
            this.enabled = enabled;
        }
        
        [Description("This can be turned off to test real options")]
        public TBool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }
        
        public override ushort Variable_Id
        {
            get
            {
                return 65303;
            }
        }
        
        public override System.UInt16 Category
        {
            get
            {
                // Reports 32, while most variables in this namespace report 2.
                return 32;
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
        /// All instances share one hash value. Equals is what separates them in hashed collections.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        public override bool Equals(object obj)
        {
            FakeOptions val;
            if ((obj == null))
            {
                return false;
            }
            // Only an exact FakeOptions is compared by its flag. Other types, including
            // subclasses, fall through to base.Equals.
            if ((obj.GetType() == typeof(FakeOptions)))
            {
                val = ((FakeOptions)(obj));
                if (!this.enabled.Equals(val.enabled))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        
        public static bool operator ==(FakeOptions a, FakeOptions b)
        {
            // Two null operands are equal, and a null left operand with a non-null right one is
            // unequal. Every other case is settled by Equals.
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
        
        public static bool operator !=(FakeOptions a, FakeOptions b)
        {
            // Defined as the negation of ==.
            return (a == b == false);
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Writes the flag and nothing else, so the stream holds only TBool's encoding.
            try
            {
                ((Brimeto.Types.Devices.DeviceValueType)(this.enabled)).ToBinaryStream(writer);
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
                // One read fills the only field. Parsed becomes Ok only if it completes.
                Globals.UnPack<TBool>(reader, out this.enabled);
                this.Parsed = Brimeto.Types.ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // Sets Failed and rethrows, so the caller still sees the exception.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
