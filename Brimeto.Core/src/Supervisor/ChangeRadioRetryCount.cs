/*
 * Holds two retry counters as device variable 65304 and moves them to and from a binary stream.
 * Callers fill the counters through a constructor or the properties. ToBinaryStream writes them,
 * and ParseBinaryStream reads them back in the same order and records the outcome in Parsed.
 * Equals compares both counters. The == and != operators check for null operands before they call
 * Equals.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    
    
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Holds information about the number of retries the supervisor should try for radio changes.")]
    public class ChangeRadioRetryCount : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Same number as the literal returned by Variable_Id, so a change to one needs the same
        /// change to the other.
        /// </summary>
        public const ushort VariableId = 65304;
        private TU32 sameRadioRetryNumber;
        private TU32 changeRadioRetryNumber;
        
        public ChangeRadioRetryCount()
        {
            // A default object allows zero retries on the same radio and three attempts to change
            // radio, and it serializes as 0 followed by 3.
            this.sameRadioRetryNumber = new TU32(0u);
            this.changeRadioRetryNumber = new TU32(3u);
        }
        
        public ChangeRadioRetryCount(TU32 sameRadioRetryNumber, TU32 changeRadioRetryNumber)
        {
            this.sameRadioRetryNumber = sameRadioRetryNumber;
            this.changeRadioRetryNumber = changeRadioRetryNumber;
        }
        
        [Description("The number of retries for one same radio")]
        public TU32 SameRadioRetryNumber
        {
            get
            {
                return this.sameRadioRetryNumber;
            }
            set
            {
                this.sameRadioRetryNumber = value;
            }
        }
        
        [Description("The number of retries to change to any radio")]
        public TU32 ChangeRadioRetryNumber
        {
            get
            {
                return this.changeRadioRetryNumber;
            }
            set
            {
                this.changeRadioRetryNumber = value;
            }
        }
        
        public override ushort Variable_Id
        {
            get
            {
                return 65304;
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
        /// Every instance returns the same hash. Objects that Equals calls equal therefore always
        /// share a hash code, and hashed collections rely on Equals alone to tell entries apart.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        public override bool Equals(object obj)
        {
            ChangeRadioRetryCount val;
            if ((obj == null))
            {
                return false;
            }
            // Only an object of exactly this type is compared field by field. A subclass instance
            // or any other type goes to base.Equals.
            if ((obj.GetType() == typeof(ChangeRadioRetryCount)))
            {
                val = ((ChangeRadioRetryCount)(obj));
                if (!((object)(this.sameRadioRetryNumber)).Equals(val.sameRadioRetryNumber))
                {
                    return false;
                }
                if (!((object)(this.changeRadioRetryNumber)).Equals(val.changeRadioRetryNumber))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        
        /// <summary>
        /// Two nulls are equal, and a null left operand is unequal to a non-null right one.
        /// Otherwise a.Equals(b) decides, and it returns false when b is null.
        /// </summary>
        public static bool operator ==(ChangeRadioRetryCount a, ChangeRadioRetryCount b)
        {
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
        
        public static bool operator !=(ChangeRadioRetryCount a, ChangeRadioRetryCount b)
        {
            // Negates ==, so the null handling above carries over unchanged.
            return (a == b == false);
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Fields are written in declaration order, sameRadioRetryNumber first, and
            // ParseBinaryStream depends on that order.
            try
            {
                ((Brimeto.Types.Devices.DeviceValueType)(this.sameRadioRetryNumber)).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)(this.changeRadioRetryNumber)).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the original exception. Any bytes written before the failure stay in
                // the writer.
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads in the order ToBinaryStream writes. Swapping these two lines would put
                // each stored value into the other field.
                Globals.UnPack<TU32>(reader, out this.sameRadioRetryNumber);
                Globals.UnPack<TU32>(reader, out this.changeRadioRetryNumber);
                // Parsed becomes Ok only after both counters have been read without an exception.
                this.Parsed = Brimeto.Types.ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Marks the object as failed before the exception continues to the caller.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
