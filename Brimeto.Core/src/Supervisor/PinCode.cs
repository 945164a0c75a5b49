/*
 * Holds an unlock code string and a remaining-tries counter as device variable 65301, with
 * category 16. ToBinaryStream writes the code and then the counter. ParseBinaryStream reads them
 * in that order and sets Parsed. Equality requires both the code and the counter to match, and the
 * operators deal with null before calling Equals.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    
    
    [Brimeto.Types.Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Variable holds the PIN code information for insturment unlock sequence")]
    public class PinCode : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Same value as the literal in Variable_Id.
        /// </summary>
        public const ushort VariableId = 65301;
        private Brimeto.Types.TStringA pinCodeValue;
        private Brimeto.Types.TU8 pinTriesLeft;
        
        public PinCode()
        {
            // A new object holds the code "0000". According to the PinCodeValue description, that
            // value means the function is disabled.
            this.pinCodeValue = new Brimeto.Types.TStringA("0000");
            // Starts with 10 tries. TU8 wraps a byte, so the count can range from 0 to 255.
            this.pinTriesLeft = new Brimeto.Types.TU8(((byte)(10)));
        }
        
        public PinCode(Brimeto.Types.TStringA pinCodeValue, Brimeto.Types.TU8 pinTriesLeft)
        {
            this.pinCodeValue = pinCodeValue;
            this.pinTriesLeft = pinTriesLeft;
        }
        
        [Description("The PIN code to be used to unlock the instrument for a client. 0000 indicates disabled " +
            "functionality.")]
        public Brimeto.Types.TStringA PinCodeValue
        {
            get
            {
                return this.pinCodeValue;
            }
            set
            {
                this.pinCodeValue = value;
            }
        }
        
        [Description("Number of tetries left before the instrument gets PUK locked.")]
        public Brimeto.Types.TU8 PinTriesLeft
        {
            get
            {
                return this.pinTriesLeft;
            }
            set
            {
                this.pinTriesLeft = value;
            }
        }
        
        public override ushort Variable_Id
        {
            get
            {
                return 65301;
            }
        }
        
        public override System.UInt16 Category
        {
            get
            {
                // Reports 16, where most variables in this namespace report 2.
                return 16;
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
        /// A constant hash keeps equal objects hashing alike. Hashed lookups depend on Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        public override bool Equals(object obj)
        {
            PinCode val;
            if ((obj == null))
            {
                return false;
            }
            // Exact-type match only. Subclasses and other types are passed to base.Equals.
            if ((obj.GetType() == typeof(PinCode)))
            {
                val = ((PinCode)(obj));
                // The code and the tries counter must both match. A difference in either makes the
                // objects unequal.
                if (!((object)(this.pinCodeValue)).Equals(val.pinCodeValue))
                {
                    return false;
                }
                if (!((object)(this.pinTriesLeft)).Equals(val.pinTriesLeft))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        
        public static bool operator ==(PinCode a, PinCode b)
        {
            // Both null are equal, and a null left operand with a non-null right operand is
            // unequal. Every other case calls Equals.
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
        
        public static bool operator !=(PinCode a, PinCode b)
        {
            // Negation of ==.
            return (a == b == false);
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The string goes first and the counter second, and ParseBinaryStream reads them in
            // that order.
            try
            {
                ((Brimeto.Types.Devices.DeviceValueType)(this.pinCodeValue)).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)(this.pinTriesLeft)).ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // Rethrows as is. The code may already have been written before the counter
                // failed.
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The string is read before the counter to match the write order.
                Globals.UnPack<TStringA>(reader, out this.pinCodeValue);
                Globals.UnPack<TU8>(reader, out this.pinTriesLeft);
                // Ok is set only after both fields are in place.
                this.Parsed = Brimeto.Types.ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // Sets Failed and then rethrows the same exception.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
