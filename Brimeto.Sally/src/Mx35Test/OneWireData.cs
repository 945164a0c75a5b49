/*
 * Holds one record for a one-wire chip: its id, the raw memory bytes and an interpreted view of
 * them, registered under TypeId 12044. Equality compares all three fields by value. The == and !=
 * operators route through Equals, so null handling sits in one place. ToBinaryStream and
 * ParseBinaryStream share a fixed field order: id, raw data, parsed data.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OneWireData : DeviceValueType
    {
        public const ushort TypeId = 12044;

        private TU64 id;
        private TBlob rawData;
        private OneWireGenericDataV2 parsedData;

        public OneWireData()
        {
            id = new TU64();
            rawData = new TBlob();
            parsedData = new OneWireGenericDataV2();
        }

        public OneWireData(TU64 id, TBlob rawData, OneWireGenericDataV2 parsedData)
        {
            this.id = id;
            this.rawData = rawData;
            this.parsedData = parsedData;
        }

        [Description("64 bit unique address for this chip")]
        public TU64 Id { get { return id; } set { id = value; } }

        [Description("raw data from DS2431 memory")]
        public TBlob RawData { get { return rawData; } set { rawData = value; } }

        [Description("Interpreted data from DS2431 memory")]
        public OneWireGenericDataV2 ParsedData { get { return parsedData; } set { parsedData = value; } }


        public override ushort Type_Id
        {
            get { return TypeId; }
        }
        /// <summary>
        /// Returning a constant means any two instances that Equals reports as equal also share a
        /// hash code, even after their fields change through the setters.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Only an object whose runtime type is exactly OneWireData is compared field by field, and
        /// the comparison stops at the first mismatch. A derived type, or any other type, falls
        /// through to the base comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            if (obj.GetType() == typeof(OneWireData))
            {

                var ot = (OneWireData)obj;

                if (!id.Equals(ot.id)) { return false; };
                if (!rawData.Equals(ot.rawData)) { return false; };
                if (!parsedData.Equals(ot.parsedData)) { return false; };
                return true;
            }

          return base.Equals(obj);
        }
        /// <summary>
        /// Two nulls are equal, and a null left side with a non-null right side is unequal.
        /// Otherwise Equals decides, and Equals also returns false when the right side is null.
        /// </summary>
        public static bool operator ==(OneWireData a, OneWireData b)
        {
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
                return true;

            // check value 
            if (ReferenceEquals(a, null))
                return false;

            return a.Equals(b);
        }
        public static bool operator !=(OneWireData a, OneWireData b)
        {
            return !(a == b);
        }


        /// <summary>
        /// The write order (id, raw data, parsed data) is the layout ParseBinaryStream expects.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                id.ToBinaryStream(writer);
                rawData.ToBinaryStream(writer);
                parsedData.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads the three fields in write order. If a later read throws, the fields read before it
        /// keep their new values, Parsed is set to Fail, and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Types.Globals.UnPack<TU64>(reader, out id);
                Types.Globals.UnPack<TBlob>(reader, out rawData);
                Types.Globals.UnPack<OneWireGenericDataV2>(reader, out parsedData);

                Parsed = ParsedStatus.Success;

            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        } // ParseBinaryStream Function
    }
}
