/*
 * Holds per-frame luminance figures from the tracker as TU8 device values under data type id 8706:
 * a minimum, a maximum, an average and a calculated threshold. ToBinaryStream writes the four
 * fields and ParseBinaryStream reads them in declared order, which fixes the binary layout. It is
 * a data type, not a variable, so only Type_Id identifies it. Equality compares all four fields,
 * and every instance hashes to the same code.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Sally.TrackerService
{
    /// <summary>
    /// This class implements the Sally data type FrameStatistics. 
    /// </summary>
    /// <remarks>
    /// <para><b>Assembly:</b> Sally_API  <br/><b>Namespace:</b> Brimeto.Sally.TrackerService</para>
    /// <para><b>Type Id:</b> FRAME_STATISTICS = 8706 [0x2202]</para>
    /// <para><b>Category:</b> Data Type</para>
    /// <para>Used by the following firmware services.</para>
    /// <list type="bullet">
    /// <item><description><see href="tc://Sally/Sally_RevG/TrackerGen2/Firmware/Tasks/Distanceometer">Distanceometer</see> </description></item>
    /// </list>
    /// </remarks>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FrameStatistics : DeviceValueType
    {
        /// <summary>
        /// Returned by Type_Id, so code can recognise this type without creating an instance.
        /// </summary>
        public const ushort TypeId = 8706;

        #region member variables
        /// <summary>
        /// The declaration order of these fields matches the order used by ToBinaryStream and
        /// ParseBinaryStream.
        /// </summary>
        private TU8 minLuminance;
        private TU8 maxLuminance;
        private TU8 averageLuminance;
        private TU8 calculatedThreshold;
        #endregion

        #region constructors

		/// <summary>
		/// Default Constructor of FrameStatistics
		/// </summary>
		public FrameStatistics()
        {
			// Each field is built with its type's parameterless constructor.
			this.minLuminance = new TU8();
			this.maxLuminance = new TU8();
			this.averageLuminance = new TU8();
			this.calculatedThreshold = new TU8();

        }

		/// <summary>
		/// Constructor of FrameStatistics
		/// </summary>
        public FrameStatistics(
            TU8 minLuminance,
            TU8 maxLuminance,
            TU8 averageLuminance,
            TU8 calculatedThreshold
            )
        {
            // Stores the four arguments as given; nothing checks that the minimum, the average and
            // the maximum are in order.
            this.minLuminance = minLuminance;
            this.maxLuminance = maxLuminance;
            this.averageLuminance = averageLuminance;
            this.calculatedThreshold = calculatedThreshold;
        }

        #endregion

        #region public properties

        [Description(null)]
        public TU8 MinLuminance
        {
            get { return this.minLuminance; }
            set { this.minLuminance = value; }
        }

        [Description(null)]
        public TU8 MaxLuminance
        {
            get { return this.maxLuminance; }
            set { this.maxLuminance = value; }
        }

        [Description(null)]
        public TU8 AverageLuminance
        {
            get { return this.averageLuminance; }
            set { this.averageLuminance = value; }
        }

        /// <summary>
        /// Per its Description the threshold applies to the next on frame; this class only carries
        /// the value.
        /// </summary>
        [Description("The value of the threshold used for the next on frame.")]
        public TU8 CalculatedThreshold
        {
            get { return this.calculatedThreshold; }
            set { this.calculatedThreshold = value; }
        }

        public override ushort Type_Id
        {
            // Returns the constant, so every instance reports id 8706.
            get { return FrameStatistics.TypeId; }
        }


        #endregion

        #region public functions

        /// <summary>
        /// Every instance returns 0, so instances that Equals reports equal always share a hash
        /// code, even after a setter changes a field.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            FrameStatistics value;

            if (null == obj)
                return false;
            // An object whose runtime type is not exactly FrameStatistics, a subclass included,
            // falls back to the base Equals.
            if (obj.GetType() != typeof(FrameStatistics))
                return base.Equals(obj);

            value = (FrameStatistics)obj;
            // Fields are compared in declared order and the first mismatch returns false. For
            // example, statistics that differ only in calculatedThreshold pass three checks and
            // fail at the fourth.
            if (!this.minLuminance.Equals(value.minLuminance))
                return false;
            if (!this.maxLuminance.Equals(value.maxLuminance))
                return false;
            if (!this.averageLuminance.Equals(value.averageLuminance))
                return false;
            if (!this.calculatedThreshold.Equals(value.calculatedThreshold))
                return false;
            return true;
        }

        public static bool operator ==(FrameStatistics a, FrameStatistics b)
        {
            // Casting to object keeps these checks from calling this operator again.
            if ((null == (object)a) && (null == (object)b))
                return true;
            if ((null == (object)a) && (null != (object)b))
                return false;
            // Here a is non-null; a null b makes Equals return false.
            return a.Equals(b);
        }

        public static bool operator !=(FrameStatistics a, FrameStatistics b)
        {
            // Defined through ==, so the two operators always agree.
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Writes the minimum, maximum, average and threshold in that order; ParseBinaryStream
            // must read them in exactly this sequence.
            try
            {
                ((DeviceValueType)this.minLuminance).ToBinaryStream(writer);
                ((DeviceValueType)this.maxLuminance).ToBinaryStream(writer);
                ((DeviceValueType)this.averageLuminance).ToBinaryStream(writer);
                ((DeviceValueType)this.calculatedThreshold).ToBinaryStream(writer);


            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack advances the reader past one field, so reordering these lines would
                // put values into the wrong fields.
                Globals.UnPack(reader, out this.minLuminance);
                Globals.UnPack(reader, out this.maxLuminance);
                Globals.UnPack(reader, out this.averageLuminance);
                Globals.UnPack(reader, out this.calculatedThreshold);

                // Reached only when all four reads succeed.
                this.Parsed = ParsedStatus.PARSED_OK;
            }
            catch (Exception)
            {
                // Fields read before the failing one keep their new values; Parsed records that
                // the data as a whole was bad.
                this.Parsed = ParsedStatus.PARSED_FAILED_BAD_DATA;
                throw;
            }
        }

        #endregion

    }
}
