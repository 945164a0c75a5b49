/*
 * Carries the second block of pulse debug data as four unsigned 32-bit words: two bit-packed
 * status words, then the numerator and denominator of a center-of-gravity value. ToBinaryStream
 * writes the words in declaration order, and ParseBinaryStream unpacks them in the same order,
 * records the outcome in Parsed and rethrows on failure. Equality compares all four words. Nothing
 * here unpacks the bit fields or divides the CG terms.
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
    /// Second block of debug data from Pulse FPGA
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RawPulseData2 : DeviceValueType
    {
        public const UInt16 TypeId = 5388;

        
        /// <summary>
        /// Kept as one raw word; splitting it into chunk, peak and status bits is left to whoever
        /// reads the property.
        /// </summary>
        TU32 chunkPeakStatus;

        /// <summary>
        /// A worked example of this layout: the value 0x01230045 gives chunk 0x045 = 69 from the
        /// low 12 bits and peak (0x01230045 &gt;&gt; 16) &amp; 0x3FF = 0x123 = 291. Its status bits
        /// 26 to 31 are 0.
        /// </summary>
        [Description("Bit0 - Bit11 (12 bits): In which chunk the pulse was found.\n" +
            "Bit16 - Bit25 (10 bits): Peak value of the pulse, calculated by FPGA.\n" +
            "Bit26 - Bit31 (6 bits): Undefined status bits from FPGA")]
        public TU32 ChunkPeakStatus
        {
            get { return chunkPeakStatus; }
            set { chunkPeakStatus = value; }
        }

        
        TU32 maxDiffPosWidth;

        /// <summary>
        /// The low field means different things for the reference pulse and the target pulse, so a
        /// reader must know from context which pulse this word belongs to. Under this layout, the
        /// start sample is (v &gt;&gt; 19) &amp; 0x1F and the width is v &gt;&gt; 28.
        /// </summary>
        [Description("First field differ for first detected pulse (reference pulse) and second detected pulse (target pulse).\n" +
            "If reference pulse: Bit0 - Bit9 (9 Bits): Highest found sample between two laser shots, excluding reference pulse and optical crosstalk\n" +
            "If target pulse: Bit0 - Bit16 (17 Bits): Number off samples between reference pulse and target pulse.\n" +
            "Bit19 - Bit23 (5 Bits): At which sample number in a chunk the detected pulse starts (0 - 19)\n" +
            "Bit28 - Bit31 (4 Bits): Number of samples including the pulse, width of pulse.")]
        public TU32 MaxDiffPosWidth
        {
            get { return maxDiffPosWidth; }
            set { maxDiffPosWidth = value; }
        }

        
        TU32 cgNumerator;

        [Description(@"The numerator for the CG (center of gravity) calculation")]
        public TU32 CgNumerator
        {
            get { return cgNumerator; }
            set { cgNumerator = value; }
        }

        
        /// <summary>
        /// No division happens in this class, so a zero denominator is stored, compared and
        /// serialized like any other value.
        /// </summary>
        TU32 cgDenominator;

        [Description(@"The denominator for the CG (center of gravity) calculation")]
        public TU32 CgDenominator
        {
            get { return cgDenominator; }
            set { cgDenominator = value; }
        }
        public RawPulseData2()
        {
            // All four words start as fresh TU32 instances, so a default object can be serialized
            // or compared without null checks.
            this.chunkPeakStatus = new Brimeto.Types.TU32();
            this.maxDiffPosWidth = new Brimeto.Types.TU32();
            this.cgNumerator = new Brimeto.Types.TU32();
            this.cgDenominator = new Brimeto.Types.TU32();
        }

        public RawPulseData2(TU32 chunkPeakStatus, TU32 maxDiffPosWidth, TU32 cgNumerator, TU32 cgDenominator)
        {
            this.chunkPeakStatus = chunkPeakStatus;
            this.maxDiffPosWidth = maxDiffPosWidth;
            this.cgNumerator = cgNumerator;
            this.cgDenominator = cgDenominator;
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
            // Only an exact RawPulseData2 is compared word by word; any other type falls back to
            // the base comparison.
            if (obj.GetType() != typeof(RawPulseData2))
                return base.Equals(obj);

            RawPulseData2 x = (RawPulseData2)obj;

            if (!this.chunkPeakStatus.Equals(x.chunkPeakStatus)) return false;
            if (!this.maxDiffPosWidth.Equals(x.maxDiffPosWidth)) return false;
            if (!this.cgNumerator.Equals(x.cgNumerator)) return false;
            if (!this.cgDenominator.Equals(x.cgDenominator)) return false;


            return true;
        }

        public static bool operator ==(RawPulseData2 left, RawPulseData2 right)
        {
            // The object casts keep these null tests from re-entering this operator.
            if (((object)left == null) && ((object)right == null))
                return true;
            if (((object)left == null) || ((object)right == null))
                return false;
            return left.Equals(right);
        }

        public static bool operator !=(RawPulseData2 left, RawPulseData2 right)
        {
            return !(left == right);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The words are written in the same sequence ParseBinaryStream reads them;
                // reordering either method alone would misassign every word after the change.
                this.chunkPeakStatus.ToBinaryStream(writer);
                this.maxDiffPosWidth.ToBinaryStream(writer);
                this.cgNumerator.ToBinaryStream(writer);
                this.cgDenominator.ToBinaryStream(writer);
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
                Globals.UnPack(reader, out chunkPeakStatus);
                Globals.UnPack(reader, out maxDiffPosWidth);
                Globals.UnPack(reader, out cgNumerator);
                Globals.UnPack(reader, out cgDenominator);

                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Parsed is marked Failed before rethrowing, so the object reports the failure
                // even when the caller handles the exception.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
