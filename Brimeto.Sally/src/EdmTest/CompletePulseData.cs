/*
 * Holds one sampled pulse: two timing values at different resolutions, a DC offset, and the peak,
 * start and count of the samples used in a centre-of-gravity calculation. It also holds the
 * resulting centre of gravity, a width, a status word from the FPGA and sixteen raw samples.
 * CompleteOneShootData embeds two of these, for the reference and the target pulse, and writes
 * them through this type's ToBinaryStream. Writing, parsing and equality all walk the twenty-five
 * members in one fixed order. The default constructor fills every member so none is null.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    #region Types
    /// <summary>
    /// ExpandableObjectConverter lets a property grid open this record in place, including where it
    /// appears as ReferencePulse or TargetPulse of CompleteOneShootData.
    /// </summary>
    [DataAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CompletePulseData : DeviceValueType
    {
        /// <summary>
        /// Evaluates to 4096 | 1280 | 3 = 5379, between CompleteOneShootData's 5380 and
        /// PumpTemperatureCoeffs's 5378.
        /// </summary>
        public const ushort TypeId = 1<<12|20<<6|3;

        private TS32 chunk;
        private TS32 position;
        private TS32 dcOffset;
        private TU32 maxSample;
        private TU32 cgStartSample;
        private TU32 samplesInCg;
        private TD64 cg;
        private TU32 width;
        private TU32 status;
        private TU16 sample0;
        private TU16 sample1;
        private TU16 sample2;
        private TU16 sample3;
        private TU16 sample4;
        private TU16 sample5;
        private TU16 sample6;
        private TU16 sample7;
        private TU16 sample8;
        private TU16 sample9;
        private TU16 sample10;
        private TU16 sample11;
        private TU16 sample12;
        private TU16 sample13;
        private TU16 sample14;
        private TU16 sample15;

        /// <summary>
        /// At 8 ns per unit, a Chunk of 3 stands for 24 ns; one Chunk unit spans sixteen Position
        /// units of 500 ps.
        /// </summary>
        [Description("Resolution of 8ns")]
        public TS32 Chunk { get { return chunk; } set { chunk = value; } }
        /// <summary>
        /// At 500 ps per unit, a Position of 10 stands for 5 ns.
        /// </summary>
        [Description("Resolution of 500ps")]
        public TS32 Position { get { return position; } set { position = value; } }
        /// <summary>
        /// Per the description, with a DcOffset of 100 a raw sample of 612 enters the CG
        /// calculation as 512; this class only stores the value and subtracts nothing.
        /// </summary>
        [Description("Calulated DC level, removed from samples before CG calulation.")]
        public TS32 DcOffset { get { return dcOffset; } set { dcOffset = value; } }
        [Description("Highest sample values included in Cg calculation.")]
        public TU32 MaxSample { get { return maxSample; } set { maxSample = value; } }
        /// <summary>
        /// Read together with SamplesInCg: a start of 4 and a count of 5 cover sample indices 4 to
        /// 8.
        /// </summary>
        [Description("Index to the sample starting array with samples included in CG calulation.")]
        public TU32 CgStartSample { get { return cgStartSample; } set { cgStartSample = value; } }
        [Description("Number samples included in CG calulation.")]
        public TU32 SamplesInCg { get { return samplesInCg; } set { samplesInCg = value; } }
        /// <summary>
        /// A Cg of 3.5 samples at 500 ps per sample lies 1.75 ns past the first sample above noise
        /// level.
        /// </summary>
        [Description("Center of gravity for pulse counting from first sample above noise level and in the resolution \"samples\" (500ps)")]
        public TD64 Cg { get { return cg; } set { cg = value; } }
        /// <summary>
        /// Its description matches SamplesInCg's, but the two are stored, written and compared as
        /// separate members, and nothing here ties their values together.
        /// </summary>
        [Description("Number of samples included in Cg calculation")]
        public TU32 Width { get { return width; } set { width = value; } }
        /// <summary>
        /// Stored, written and compared as one whole value; no flag bits are read or set in this
        /// class.
        /// </summary>
        [Description("Extra information flags from FPGA. Documented in interface specification between FPGA and Mx35.")]
        public TU32 Status { get { return status; } set { status = value; } }
        /// <summary>
        /// Sample0 to Sample15 are sixteen separate members rather than an array. Adding or
        /// removing one means editing the fields, properties, both constructors, Equals,
        /// ToBinaryStream and ParseBinaryStream together, always in index order.
        /// </summary>
        [Description("")]
        public TU16 Sample0 { get { return sample0; } set { sample0 = value; } }
        [Description("")]
        public TU16 Sample1 { get { return sample1; } set { sample1 = value; } }
        [Description("")]
        public TU16 Sample2 { get { return sample2; } set { sample2 = value; } }
        [Description("")]
        public TU16 Sample3 { get { return sample3; } set { sample3 = value; } }
        [Description("")]
        public TU16 Sample4 { get { return sample4; } set { sample4 = value; } }
        [Description("")]
        public TU16 Sample5 { get { return sample5; } set { sample5 = value; } }
        [Description("")]
        public TU16 Sample6 { get { return sample6; } set { sample6 = value; } }
        [Description("")]
        public TU16 Sample7 { get { return sample7; } set { sample7 = value; } }
        [Description("")]
        public TU16 Sample8 { get { return sample8; } set { sample8 = value; } }
        [Description("")]
        public TU16 Sample9 { get { return sample9; } set { sample9 = value; } }
        [Description("")]
        public TU16 Sample10 { get { return sample10; } set { sample10 = value; } }
        [Description("")]
        public TU16 Sample11 { get { return sample11; } set { sample11 = value; } }
        [Description("")]
        public TU16 Sample12 { get { return sample12; } set { sample12 = value; } }
        [Description("")]
        public TU16 Sample13 { get { return sample13; } set { sample13 = value; } }
        [Description("")]
        public TU16 Sample14 { get { return sample14; } set { sample14 = value; } }
        [Description("")]
        public TU16 Sample15 { get { return sample15; } set { sample15 = value; } }

        /// <summary>
        /// Fills all twenty-five members with fresh default instances, so Equals and ToBinaryStream
        /// meet no null member on a default-built object.
        /// </summary>
        public CompletePulseData()
        {
            this.Chunk = new TS32();
            this.Position = new TS32();
            this.DcOffset = new TS32();
            this.MaxSample = new TU32();
            this.CgStartSample = new TU32();
            this.SamplesInCg = new TU32();
            this.Cg = new TD64();
            this.Width = new TU32();
            this.Status = new TU32();
            this.Sample0 = new TU16();
            this.Sample1 = new TU16();
            this.Sample2 = new TU16();
            this.Sample3 = new TU16();
            this.Sample4 = new TU16();
            this.Sample5 = new TU16();
            this.Sample6 = new TU16();
            this.Sample7 = new TU16();
            this.Sample8 = new TU16();
            this.Sample9 = new TU16();
            this.Sample10 = new TU16();
            this.Sample11 = new TU16();
            this.Sample12 = new TU16();
            this.Sample13 = new TU16();
            this.Sample14 = new TU16();
            this.Sample15 = new TU16();
        }
        /// <summary>
        /// Takes the members in declaration order, which is also the binary order, and stores them
        /// without null checks.
        /// </summary>
        public CompletePulseData(TS32 chunk,TS32 position,TS32 dcOffset,TU32 maxSample,TU32 cgStartSample,TU32 samplesInCg,TD64 cg,TU32 width,TU32 status,TU16 sample0,TU16 sample1,TU16 sample2,TU16 sample3,TU16 sample4,TU16 sample5,TU16 sample6,TU16 sample7,TU16 sample8,TU16 sample9,TU16 sample10,TU16 sample11,TU16 sample12,TU16 sample13,TU16 sample14,TU16 sample15)
        {
            this.Chunk = chunk;
            this.Position = position;
            this.DcOffset = dcOffset;
            this.MaxSample = maxSample;
            this.CgStartSample = cgStartSample;
            this.SamplesInCg = samplesInCg;
            this.Cg = cg;
            this.Width = width;
            this.Status = status;
            this.Sample0 = sample0;
            this.Sample1 = sample1;
            this.Sample2 = sample2;
            this.Sample3 = sample3;
            this.Sample4 = sample4;
            this.Sample5 = sample5;
            this.Sample6 = sample6;
            this.Sample7 = sample7;
            this.Sample8 = sample8;
            this.Sample9 = sample9;
            this.Sample10 = sample10;
            this.Sample11 = sample11;
            this.Sample12 = sample12;
            this.Sample13 = sample13;
            this.Sample14 = sample14;
            this.Sample15 = sample15;
        }

        /// <summary>
        /// Same expression as TypeId, giving 5379; the two must stay identical.
        /// </summary>
        public override ushort Type_Id { get { return 1<<12|20<<6|3; } }
    	/// <summary>
    	/// Returning 0 for every instance means the hash never contradicts Equals, whatever the
    	/// member values.
    	/// </summary>
    	public override int GetHashCode() { return 0; }
        /// <summary>
        /// Null gives false. An exact runtime-type match is compared across all twenty-five members
        /// in declaration order, stopping with false at the first difference. Calling Equals on a
        /// null member of this instance would throw; the default constructor prevents that, the
        /// parameterized one does not.
        /// </summary>
        public override bool Equals (object obj) {
            if (obj == null) return false;
            if (obj.GetType() == typeof(CompletePulseData))
            {
                CompletePulseData o = (CompletePulseData)obj;
                if (!this.Chunk.Equals(o.Chunk)) return false;
                if (!this.Position.Equals(o.Position)) return false;
                if (!this.DcOffset.Equals(o.DcOffset)) return false;
                if (!this.MaxSample.Equals(o.MaxSample)) return false;
                if (!this.CgStartSample.Equals(o.CgStartSample)) return false;
                if (!this.SamplesInCg.Equals(o.SamplesInCg)) return false;
                if (!this.Cg.Equals(o.Cg)) return false;
                if (!this.Width.Equals(o.Width)) return false;
                if (!this.Status.Equals(o.Status)) return false;
                if (!this.Sample0.Equals(o.Sample0)) return false;
                if (!this.Sample1.Equals(o.Sample1)) return false;
                if (!this.Sample2.Equals(o.Sample2)) return false;
                if (!this.Sample3.Equals(o.Sample3)) return false;
                if (!this.Sample4.Equals(o.Sample4)) return false;
                if (!this.Sample5.Equals(o.Sample5)) return false;
                if (!this.Sample6.Equals(o.Sample6)) return false;
                if (!this.Sample7.Equals(o.Sample7)) return false;
                if (!this.Sample8.Equals(o.Sample8)) return false;
                if (!this.Sample9.Equals(o.Sample9)) return false;
                if (!this.Sample10.Equals(o.Sample10)) return false;
                if (!this.Sample11.Equals(o.Sample11)) return false;
                if (!this.Sample12.Equals(o.Sample12)) return false;
                if (!this.Sample13.Equals(o.Sample13)) return false;
                if (!this.Sample14.Equals(o.Sample14)) return false;
                if (!this.Sample15.Equals(o.Sample15)) return false;
                return true;
            }
            // Objects of any other runtime type, subclasses included, are left to the base class's
            // Equals.
            return base.Equals (obj);
        }
        
        #region == operator
        /// <summary>
        /// ReferenceEquals keeps the null tests from re-entering this operator; a non-null a
        /// against a null b reaches Equals, which returns false.
        /// </summary>
        public static bool operator == (CompletePulseData a, CompletePulseData b)
        {
            if (ReferenceEquals(a,null) && ReferenceEquals(b,null)) return true;
            if (ReferenceEquals(a,null)) return false;
            return a.Equals(b);
        }
        #endregion
        #region != operator
        public static bool operator != (CompletePulseData a, CompletePulseData b)
        {
            return !(a == b);
        }
        #endregion

        /// <summary>
        /// Writes the nine scalar members and then Sample0 to Sample15 in index order. This order
        /// is the binary layout: ParseBinaryStream must read it the same way, and
        /// CompleteOneShootData relies on it for both nested pulses. The catch rethrows with the
        /// original stack trace.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.Chunk.ToBinaryStream(writer);
                this.Position.ToBinaryStream(writer);
                this.DcOffset.ToBinaryStream(writer);
                this.MaxSample.ToBinaryStream(writer);
                this.CgStartSample.ToBinaryStream(writer);
                this.SamplesInCg.ToBinaryStream(writer);
                this.Cg.ToBinaryStream(writer);
                this.Width.ToBinaryStream(writer);
                this.Status.ToBinaryStream(writer);
                this.Sample0.ToBinaryStream(writer);
                this.Sample1.ToBinaryStream(writer);
                this.Sample2.ToBinaryStream(writer);
                this.Sample3.ToBinaryStream(writer);
                this.Sample4.ToBinaryStream(writer);
                this.Sample5.ToBinaryStream(writer);
                this.Sample6.ToBinaryStream(writer);
                this.Sample7.ToBinaryStream(writer);
                this.Sample8.ToBinaryStream(writer);
                this.Sample9.ToBinaryStream(writer);
                this.Sample10.ToBinaryStream(writer);
                this.Sample11.ToBinaryStream(writer);
                this.Sample12.ToBinaryStream(writer);
                this.Sample13.ToBinaryStream(writer);
                this.Sample14.ToBinaryStream(writer);
                this.Sample15.ToBinaryStream(writer);
            }
            catch(Exception) { throw ; }
        }

        /// <summary>
        /// Reads the members back in exactly the order ToBinaryStream writes them, straight into
        /// the backing fields because out arguments cannot target properties.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                reader.UnPack<TS32>(out this.chunk);
                reader.UnPack<TS32>(out this.position);
                reader.UnPack<TS32>(out this.dcOffset);
                reader.UnPack<TU32>(out this.maxSample);
                reader.UnPack<TU32>(out this.cgStartSample);
                reader.UnPack<TU32>(out this.samplesInCg);
                reader.UnPack<TD64>(out this.cg);
                reader.UnPack<TU32>(out this.width);
                reader.UnPack<TU32>(out this.status);
                reader.UnPack<TU16>(out this.sample0);
                reader.UnPack<TU16>(out this.sample1);
                reader.UnPack<TU16>(out this.sample2);
                reader.UnPack<TU16>(out this.sample3);
                reader.UnPack<TU16>(out this.sample4);
                reader.UnPack<TU16>(out this.sample5);
                reader.UnPack<TU16>(out this.sample6);
                reader.UnPack<TU16>(out this.sample7);
                reader.UnPack<TU16>(out this.sample8);
                reader.UnPack<TU16>(out this.sample9);
                reader.UnPack<TU16>(out this.sample10);
                reader.UnPack<TU16>(out this.sample11);
                reader.UnPack<TU16>(out this.sample12);
                reader.UnPack<TU16>(out this.sample13);
                reader.UnPack<TU16>(out this.sample14);
                reader.UnPack<TU16>(out this.sample15);
                // Reached only when all twenty-five reads have completed.
                this.Parsed = ParsedStatus.OK;
            }
            catch(Exception)
            {
                // Members read before the failure keep their newly read values; only the status
                // records that parsing did not finish.
                this.Parsed = ParsedStatus.UnknownError;
                throw ;
            }
        }
    }
    #endregion
}
