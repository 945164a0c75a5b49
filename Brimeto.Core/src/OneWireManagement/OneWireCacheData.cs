/*
 * Holds one cached OneWire device record: its 64-bit address, a raw data blob and its position,
 * identified by type id 6145. The three fields are written and read in one fixed order (address,
 * data, position), so ToBinaryStream and ParseBinaryStream must change together. Equality compares
 * all three fields, and the == and != operators route through Equals after handling nulls.
 * GetHashCode is a constant.
 */
namespace Brimeto.Core.OneWireManagement {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand the record to show its three
    /// properties.
    /// </summary>
    [ TypeConverterAttribute( typeof(ExpandableObjectConverter) ) ]
    [DataAttribute()]
    public class OneWireCacheData : DeviceValueType {
        
        /// <summary>
        /// Same value that Type_Id returns, so the two must be kept in step.
        /// </summary>
        public const ushort TypeId = 6145;
        
        /// <summary>
        /// OneWire 64 bit address for the device
        ///  
        /// </summary>
        TU64 address;
        
        /// <summary>
        /// OneWire raw data for the device
        ///  
        /// </summary>
        TBlob data;
        
        /// <summary>
        /// The position (hub chain) for the device.
        ///  
        /// </summary>
        TU32 position;
        
        /// <summary>
        /// Initializes a new instance of the OneWireCacheData class.
        /// </summary>
        public OneWireCacheData() {
            // The parameterless constructor fills every field with a fresh instance, so a newly
            // built record has no null field to serialize.
            this.address = new TU64();
            this.data = new TBlob();
            this.position = new TU32();
        }

        /// <summary>
        /// Stores the given instances as they are, with no null check; a null here would throw only
        /// when the record is written or compared.
        /// </summary>
        public OneWireCacheData(TU64 address, TBlob data, TU32 position) {
            this.address = address;
            this.data = data;
            this.position = position;
        }

        /// <summary>
        /// OneWire 64 bit address for the device
        ///  
        /// </summary>
        [DescriptionAttribute("OneWire 64 bit address for the device")]
        public TU64 Address {
            get {
                return this.address;
            }
            set {
                this.address = value;
            }
        }
        
        /// <summary>
        /// OneWire raw data for the device
        ///  
        /// </summary>
        [DescriptionAttribute("OneWire raw data for the device")]
        public TBlob Data {
            get {
                return this.data;
            }
            set {
                this.data = value;
            }
        }
        
        /// <summary>
        /// The position (hub chain) for the device.
        ///  
        /// </summary>
        [DescriptionAttribute("The position (hub chain) for the device.")]
        public TU32 Position {
            get {
                return this.position;
            }
            set {
                this.position = value;
            }
        }
        
        public override ushort Type_Id {
            get {
                return 6145;
            }
        }

        /// <summary>
        /// Returns 0 for every instance, which keeps equal records at equal hash codes whatever
        /// their field values.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            if ( obj == null ) {
                return false; 
            }
            // Only an object of exactly this type is compared field by field. An object of a
            // subclass or any other type falls through to base.Equals.
            if ( obj.GetType() == typeof(OneWireCacheData) ) {
                OneWireCacheData compareObj = (OneWireCacheData)obj;
                if ( !this.address.Equals(compareObj.address) ) {
                    return false;
                }
                if ( !this.data.Equals(compareObj.data) ) {
                    return false;
                }
                if ( !this.position.Equals(compareObj.position) ) {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Two nulls are equal, and a null left side is unequal to a non-null right side. A null
        /// right side with a non-null left side goes to Equals, which returns false.
        /// </summary>
        public static bool operator == (OneWireCacheData a, OneWireCacheData b) {
            // If both are null, or both are same instance, return true.
            if ( (object)a == null && (object)b == null ) {
                return true;
            }

            // If one is null, but not both, return false.
            if ( (object)a == null ) {
                return false;
            }

            return a.Equals(b);
        }

        public static bool operator != (OneWireCacheData a, OneWireCacheData b) {
            return !(a == b);
        }

        /// <summary>
        /// This field order is the wire layout: address, then data, then position.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                this.address.ToBinaryStream(writer);
                this.data.ToBinaryStream(writer);
                this.position.ToBinaryStream(writer);
            } catch (Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// Reads the fields in the order ToBinaryStream writes them. If a later read throws, the
        /// fields read before it keep their new values, Parsed becomes Error, and the exception is
        /// rethrown.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                reader.UnPack(out this.address);
                reader.UnPack(out this.data);
                reader.UnPack(out this.position);
                // Ok
                this.Parsed = ParsedStatus.Ok;
            } catch (Exception) {
                // Error
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
