/*
 * Holds the result of a single laser shot: two complete pulse records (reference and target), the
 * sample count between them, a distance, a peak value, a luminance figure and the time of
 * sampling. ToBinaryStream and ParseBinaryStream handle the seven members in the same fixed order.
 * Each member writes and reads itself through its own type, so both pulse records travel as
 * complete nested CompletePulseData records. Equality compares member by member through each
 * member's Equals, and the == and != operators route through it.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using Brimeto.Core.CommonTypes;

    #region Types
    /// <summary>
    /// ExpandableObjectConverter lets a property grid open the nested pulse records in place. The
    /// class overrides Type_Id, Equals, ToBinaryStream and ParseBinaryStream from DeviceValueType
    /// and sets its Parsed status.
    /// </summary>
    [DataAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CompleteOneShootData : DeviceValueType
    {
        /// <summary>
        /// Evaluates to 4096 | 1280 | 4 = 5380, since shifts bind tighter than |; the sibling types
        /// differ only in the last term (3 and 2). Type_Id repeats the expression rather than
        /// returning this constant, so change both together.
        /// </summary>
        public const ushort TypeId = 1<<12|20<<6|4;

        /// <summary>
        /// Both pulse records are full CompletePulseData objects; Equals and ToBinaryStream call
        /// into them with no null check.
        /// </summary>
        private CompletePulseData referencePulse;
        private CompletePulseData targetPulse;
        private TU32 pulseDiff;
        private TS32 distance;
        private TU32 peakValue;
        private TU32 luminance;
        private TSyncTime sampleTime;

        [Description("")]
        public CompletePulseData ReferencePulse { get { return referencePulse; } set { referencePulse = value; } }
        [Description("")]
        public CompletePulseData TargetPulse { get { return targetPulse; } set { targetPulse = value; } }
        [Description("Number of samples between reference and target pulse.")]
        public TU32 PulseDiff { get { return pulseDiff; } set { pulseDiff = value; } }
        /// <summary>
        /// At 1/100 mm, a stored 12345 stands for 123.45 mm.
        /// </summary>
        [Description("Resolution 1/100 mm.")]
        public TS32 Distance { get { return distance; } set { distance = value; } }
        [Description("Highest value among all samples done during one single shoot, reference pulse excluded. Used to adjust grey wedge position.")]
        public TU32 PeakValue { get { return peakValue; } set { peakValue = value; } }
        [Description("Some kind of value representing target reflection level.")]
        public TU32 Luminance { get { return luminance; } set { luminance = value; } }
        [Description("When the laser shoot was sampled.")]
        public TSyncTime SampleTime { get { return sampleTime; } set { sampleTime = value; } }

        /// <summary>
        /// Gives every member a fresh default instance, so a default-built object has no null
        /// member to trip Equals or ToBinaryStream.
        /// </summary>
        public CompleteOneShootData()
        {
            this.ReferencePulse = new CompletePulseData();
            this.TargetPulse = new CompletePulseData();
            this.PulseDiff = new TU32();
            this.Distance = new TS32();
            this.PeakValue = new TU32();
            this.Luminance = new TU32();
            this.SampleTime = new TSyncTime();
        }
        /// <summary>
        /// Stores the arguments as given with no null checks; a null pulse passed here makes later
        /// Equals or ToBinaryStream calls on it throw.
        /// </summary>
        public CompleteOneShootData(CompletePulseData referencePulse,CompletePulseData targetPulse,TU32 pulseDiff,TS32 distance,TU32 peakValue,TU32 luminance,TSyncTime sampleTime)
        {
            this.ReferencePulse = referencePulse;
            this.TargetPulse = targetPulse;
            this.PulseDiff = pulseDiff;
            this.Distance = distance;
            this.PeakValue = peakValue;
            this.Luminance = luminance;
            this.SampleTime = sampleTime;
        }

        public override ushort Type_Id { get { return 1<<12|20<<6|4; } }
    	/// <summary>
    	/// A constant hash can never contradict the member-wise Equals, whatever the member values;
    	/// every instance reports the same hash.
    	/// </summary>
    	public override int GetHashCode() { return 0; }
        /// <summary>
        /// Only an object whose runtime type is exactly CompleteOneShootData is compared member by
        /// member, returning false at the first difference; null gives false and any other type
        /// falls to the base class's Equals.
        /// </summary>
        public override bool Equals (object obj) {
            if (obj == null) return false;
            if (obj.GetType() == typeof(CompleteOneShootData))
            {
                CompleteOneShootData o = (CompleteOneShootData)obj;
                if (!this.ReferencePulse.Equals(o.ReferencePulse)) return false;
                if (!this.TargetPulse.Equals(o.TargetPulse)) return false;
                if (!this.PulseDiff.Equals(o.PulseDiff)) return false;
                if (!this.Distance.Equals(o.Distance)) return false;
                if (!this.PeakValue.Equals(o.PeakValue)) return false;
                if (!this.Luminance.Equals(o.Luminance)) return false;
                if (!this.SampleTime.Equals(o.SampleTime)) return false;
                return true;
            }
            return base.Equals (obj);
        }
        
        #region == operator
        /// <summary>
        /// ReferenceEquals keeps the null tests from re-entering this operator; with a non-null a
        /// and a null b, Equals returns false.
        /// </summary>
        public static bool operator == (CompleteOneShootData a, CompleteOneShootData b)
        {
            if (ReferenceEquals(a,null) && ReferenceEquals(b,null)) return true;
            if (ReferenceEquals(a,null)) return false;
            return a.Equals(b);
        }
        #endregion
        #region != operator
        public static bool operator != (CompleteOneShootData a, CompleteOneShootData b)
        {
            return !(a == b);
        }
        #endregion

        /// <summary>
        /// This write order is the binary layout and must match ParseBinaryStream's read order, or
        /// every later member is misread. The catch passes the exception on unchanged, keeping its
        /// stack trace.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.ReferencePulse.ToBinaryStream(writer);
                this.TargetPulse.ToBinaryStream(writer);
                this.PulseDiff.ToBinaryStream(writer);
                this.Distance.ToBinaryStream(writer);
                this.PeakValue.ToBinaryStream(writer);
                this.Luminance.ToBinaryStream(writer);
                this.SampleTime.ToBinaryStream(writer);
            }
            catch(Exception) { throw ; }
        }

        /// <summary>
        /// Reads straight into the backing fields, because out arguments cannot target properties.
        /// Parsed becomes OK only after all seven reads succeed. On any exception it becomes
        /// UnknownError before rethrowing, and members read before the failure keep their new
        /// values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                reader.UnPack<CompletePulseData>(out this.referencePulse);
                reader.UnPack<CompletePulseData>(out this.targetPulse);
                reader.UnPack<TU32>(out this.pulseDiff);
                reader.UnPack<TS32>(out this.distance);
                reader.UnPack<TU32>(out this.peakValue);
                reader.UnPack<TU32>(out this.luminance);
                reader.UnPack<TSyncTime>(out this.sampleTime);
                this.Parsed = ParsedStatus.OK;
            }
            catch(Exception)
            {
                this.Parsed = ParsedStatus.UnknownError;
                throw ;
            }
        }
    }
    #endregion
}
