/*
 * Holds a single narrow string as a device data value, identified by type id 64770, and serializes
 * it as that string alone. ParseBinaryStream reads it back with the same UnPack pattern used by
 * the other value types and records in Parsed whether parsing succeeded. Equals compares only that
 * string.
 */
namespace Brimeto.Core.WirelessNetworking
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Data()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DefaultWlanKey : DeviceValueType
    {
        public const UInt16 TypeId = 64770;

        TStringA hexNibbleValue;

        /// <summary>
        /// Starts with a fixed ten-character string, so a new instance never has a null field and
        /// can be written immediately.
        /// </summary>
        public DefaultWlanKey()
        {
            this.hexNibbleValue = new TStringA("1234567890");
        }

        public DefaultWlanKey(TStringA hexNibbleValue)
        {
            this.hexNibbleValue = hexNibbleValue;
        }

        [Description("")]
        public TStringA HexNibbleValue { get { return this.hexNibbleValue; } set { hexNibbleValue = value; } }



        /// <summary>
        /// Returns the number as a literal instead of the TypeId constant, so a change to one must
        /// be repeated in the other.
        /// </summary>
        public override UInt16 Type_Id
        {
            get { return 64770; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(DefaultWlanKey))
            {
                DefaultWlanKey cObj = (DefaultWlanKey)obj;
                // The field comparison goes to TStringA.Equals. Any type other than exactly
                // DefaultWlanKey falls back to base.Equals.
                if (!(this.hexNibbleValue.Equals(cObj.hexNibbleValue)))
                    return false;
                return true;
            }
            else return base.Equals(obj);
        }

        public static bool operator ==(DefaultWlanKey a, DefaultWlanKey b)
        {
            if (((object)a == null) && ((object)b == null))
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(DefaultWlanKey a, DefaultWlanKey b)
        {
            return !(a == b);
        }


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.hexNibbleValue.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the single string. Success sets Parsed to OK; any exception from UnPack sets it to
        /// INVALID and is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {

                Globals.UnPack<TStringA>(reader, out this.hexNibbleValue);

                Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.INVALID;
                throw;
            }
        }

    }
}
