/*
 * Holds one pair of TD64 sample values, a raw reading and a filtered one, as a device value type
 * identified by TypeId. ToBinaryStream writes the raw sample and then the filtered one, and
 * ParseBinaryStream reads them back in that order, setting Parsed to Success, or to Failed before
 * rethrowing. Equality compares both samples field by field, and the == and != operators go
 * through Equals with explicit null handling.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.Extensions;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    /// Container for EDMs 2Gs channel master- and slave-samples.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SampleData : Brimeto.Types.Devices.DeviceValueType
    {
        #region Constant(s)

        /// <summary>
        /// Returned by Type_Id as this value type's identifier.
        /// </summary>
        public const ushort TypeId = 0x2C01;
        #endregion Constant(s)

        #region Field(s)

        private TD64 rawSample;
        private TD64 filteredSample;

        #endregion Field(s)

        #region Constructor(s)

        public SampleData()
        {
            rawSample = new TD64();
            filteredSample = new TD64();
        }

        public SampleData(TD64 rawSample, TD64 filteredSample)
        {
            this.rawSample = rawSample;
            this.filteredSample = filteredSample;
        }
        #endregion Constructor(s)

        #region Propert(y)(ies)

        [Description(@"Samples as they read direct from the 2Gs ADC.")]
        public TD64 RawSample
        {
            get { return this.rawSample; }
            set { this.rawSample = value; }
        }

        [Description(@"Samples as they are after run through an FIR-filter.")]
        public TD64 FilteredSample
        {
            get { return this.filteredSample; }
            set { this.filteredSample = value; }
        }
        #endregion Propert(y)(ies)

        #region Interface(s)

        #region IData

        public override ushort Type_Id
        {
            get { return TypeId; }
        }
        #endregion IData

        #region EquatableTo<...>

        /// <summary>
        /// Every instance hashes to 0. Equal instances therefore always share a hash code, but all
        /// instances land in the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Any type other than exactly SampleData, including a subclass, is handed to
            // base.Equals instead of the field comparison.
            if (obj.GetType() != typeof(SampleData)) return base.Equals(obj);
            var o = (SampleData)obj;
            // Both samples must match through TD64.Equals; the first mismatch returns false.
            if (!rawSample.Equals(o.rawSample)) return false;
            if (!filteredSample.Equals(o.filteredSample)) return false;

            return true;
        }

        public static bool operator ==(SampleData a, SampleData b)
        {
            // Two nulls compare equal. A null left operand with a non-null right operand returns
            // false on the next line.
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
            if (ReferenceEquals(a, null)) return false;

            // Here a is non-null. If b is null, Equals returns false at its first check, so a ==
            // null is false.
            return a.Equals(b);
        }

        public static bool operator !=(SampleData a, SampleData b)
        {
            return !(a == b);
        }
        #endregion EquatableTo<...>

        #region Byte Stream Serialization

        /// <summary>
        /// Writes the content in LSB (Least Significant Byte first) to a stream.
        /// </summary>
        /// <param name="writer">Destination of where to place and write the binary content.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The raw sample is written first. ParseBinaryStream relies on this order.
                RawSample.ToBinaryStream(writer);
                FilteredSample.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the content in LSB (Least Significant Byte first) from a stream.
        /// </summary>
        /// <param name="reader">Source from where to read the binary content.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Unpacks straight into the fields in the write order. count is not used, and a
                // failure on the second read leaves the first field already updated.
                Globals.UnPack< TD64>(reader, out this.rawSample);
                Globals.UnPack< TD64>(reader, out this.filteredSample);
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Byte Stream Serialization
        #endregion Interface(s)
    }
}
