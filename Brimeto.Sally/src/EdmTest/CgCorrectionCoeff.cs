/*
 * Holds a variable-length list of center-of-gravity correction values as one device value.
 * ToBinaryStream writes the list through the array's own serializer, and ParseBinaryStream reads
 * it back through Globals.UnPack and records the outcome in Parsed. Equals compares the arrays.
 */
#pragma warning disable
using Brimeto.Types;
using System;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Center of Gravity Correction Coefficent
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CgCorrectionCoeff : DeviceValueType
    {
        public const UInt16 TypeId = 5387;

        
        /// <summary>
        /// The SampleCorrections getter and setter hand this TArray&lt;TD64&gt; out and take it in
        /// as a TD64[], so they rely on conversions between the two types in both directions.
        /// </summary>
        TArray<TD64> sampleCorrections;

        /// <summary>
        /// Per this description, element i is the coefficient for power i, so a three-element array
        /// holds the constant, linear and squared terms in that order.
        /// </summary>
        [Description(@"An array of corrections for a sample, index 0 -> power 0 etc.")]
        public TD64[] SampleCorrections
        {
            get { return sampleCorrections; }
            set { sampleCorrections = value; }
        }
        public CgCorrectionCoeff()
        {
            // Starts with an empty array rather than null, so ToBinaryStream and Equals can call
            // into the field on a default-constructed instance.
            this.sampleCorrections = new TArray<TD64>();
        }

        public CgCorrectionCoeff(TArray<TD64> sampleCorrections)
        {
            this.sampleCorrections = sampleCorrections;
        }

        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() != typeof(CgCorrectionCoeff))
                return base.Equals(obj);

            CgCorrectionCoeff x = (CgCorrectionCoeff)obj;

            if (!this.sampleCorrections.Equals(x.sampleCorrections)) return false;


            return true;
        }

        public static bool operator ==(CgCorrectionCoeff left, CgCorrectionCoeff right)
        {
            // The casts to object make these null tests plain reference checks; without them the
            // comparison would call this operator again and recurse.
            if (((object)left == null) && ((object)right == null))
                return true;
            if (((object)left == null) || ((object)right == null))
                return false;
            return left.Equals(right);
        }

        public static bool operator !=(CgCorrectionCoeff left, CgCorrectionCoeff right)
        {
            return !(left == right);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.sampleCorrections.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out sampleCorrections);

                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Failed is recorded before the exception is rethrown, so a caller that catches it
                // can still inspect the status.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
