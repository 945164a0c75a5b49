/*
 * Pairs a 64-bit address with a raw data blob as a data type with type id 65026, derived from
 * DeviceValueType. ToBinaryStream writes the address and then the blob, ParseBinaryStream reads
 * them in that order and sets Parsed, and equality requires both to match.
 */
namespace Brimeto.Core.SupervisorDiagnostic
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    
    
    [Data()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OWireData : DeviceValueType
    {
        /// <summary>
        /// Matches the literal returned by Type_Id.
        /// </summary>
        public const ushort TypeId = 65026;
        private TU64 address;
        private TBlob data;
        
        public OWireData()
        {
            // Both fields start from their types' parameterless constructors.
            this.address = new TU64();
            this.data = new TBlob();
        }
        
        public OWireData(TU64 address, TBlob data)
        {
            this.address = address;
            this.data = data;
        }
        
        [Description("OneWire 64 bit address")]
        public TU64 Address
        {
            get
            {
                return this.address;
            }
            set
            {
                this.address = value;
            }
        }
        
        [Description("OneWire raw data")]
        public TBlob Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }
        
        /// <summary>
        /// Returns the same number as the TypeId constant.
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return 65026;
            }
        }
        
        /// <summary>
        /// Every instance hashes to 0, so equal objects always agree. Equals does the real
        /// comparison.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        public override bool Equals(object obj)
        {
            OWireData val;
            if ((obj == null))
            {
                return false;
            }
            // Only an exact OWireData is compared by address and data. Anything else goes to
            // base.Equals.
            if ((obj.GetType() == typeof(OWireData)))
            {
                val = ((OWireData)(obj));
                // The address is checked before the blob, and the first mismatch returns false.
                if (!((object)(this.address)).Equals(val.address))
                {
                    return false;
                }
                if (!((object)(this.data)).Equals(val.data))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        
        public static bool operator ==(OWireData a, OWireData b)
        {
            // Two nulls are equal, and a null left operand with a non-null right one is unequal.
            // Otherwise Equals is called.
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
        
        public static bool operator !=(OWireData a, OWireData b)
        {
            // Negation of ==.
            return (a == b == false);
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The fixed-size address comes before the blob, and parsing reads in the same order.
            try
            {
                ((DeviceValueType)(this.address)).ToBinaryStream(writer);
                ((DeviceValueType)(this.data)).ToBinaryStream(writer);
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
                // The address must be read first to match the write order.
                Globals.UnPack<TU64>(reader, out this.address);
                Globals.UnPack<TBlob>(reader, out this.data);
                // Set only after both the address and the blob have been read.
                this.Parsed = Brimeto.Types.ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // Records the failure and rethrows the original exception.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
