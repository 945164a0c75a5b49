/*
 * Holds the start time, sample duration and period for the lock output feed, and moves them to and
 * from a binary stream. Both constructors set all three fields. ToBinaryStream writes them as
 * TSyncTime, TU32, TU32, and ParseBinaryStream reads them back in that order through
 * Globals.UnPack before setting Parsed. The Id and Func_Name match StartLockOutput_Response.
 */
namespace Brimeto.Sally.Pcs
{
    using System;
    using System.IO;
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using Brimeto.Sally.CommTypes;
    using Brimeto.Types.MeasureBits;
    using Brimeto.Types.HeightUnits;
    using Brimeto.Types.DistUnits;
    using System.ComponentModel;
    using Brimeto.Sally.Surveying.Resources;
    using Brimeto.Sally.SurveyingCommon;
    #region StartLockOutput_Request

    [Brimeto.Types.Request]
    [Description(@"Starts the feed of LockOutput2 events. These events contains the angular measurements towards a tracked target.")]
    public class StartLockOutput_Request : DeviceRequest<StartLockOutput_Request>
    {
        #region Class constants
        /// <summary>
        /// This ID is used at the network transmission
        /// </summary>
        public const byte Id = 9;
        #endregion

        #region Private members
        Brimeto.Core.CommonTypes.TSyncTime firstMeasureTime;
        Brimeto.Types.TU32 measureDuration;
        Brimeto.Types.TU32 periodTime;
        #endregion

        #region Constructors

        public StartLockOutput_Request()
        {
            // Each field gets a fresh value, so every field holds something before ToBinaryStream
            // reads it.
            this.firstMeasureTime = new Brimeto.Core.CommonTypes.TSyncTime();
            this.measureDuration = new Brimeto.Types.TU32();
            this.periodTime = new Brimeto.Types.TU32();
        }

        public StartLockOutput_Request(
        Brimeto.Core.CommonTypes.TSyncTime firstMeasureTime,
        Brimeto.Types.TU32 measureDuration,
        Brimeto.Types.TU32 periodTime)
        {
            // The three values are stored unchecked, and nothing here relates measureDuration to
            // periodTime or checks that the start time is ahead of the current time.
            this.firstMeasureTime = firstMeasureTime;
            this.measureDuration = measureDuration;
            this.periodTime = periodTime;
        }
        #endregion

        #region Properties
        [Description("Time[100ns] to start lock output")]
        public Brimeto.Core.CommonTypes.TSyncTime FirstMeasureTime
        {
            get { return this.firstMeasureTime; }
            set { this.firstMeasureTime = value; }
        }

        [Description("Sample duration for lock output[ms]. Output as fast as possible after this time.")]
        public Brimeto.Types.TU32 MeasureDuration
        {
            get { return this.measureDuration; }
            set { this.measureDuration = value; }
        }

        [Description("Time[ms] between lock measurings ,")]
        public Brimeto.Types.TU32 PeriodTime
        {
            get { return this.periodTime; }
            set { this.periodTime = value; }
        }
        #endregion
        #region Attributes

        #region Prop. DefaultValue
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        #endregion
        #endregion
        #region Overrides
        #region Prop. Func_Id
        [Browsable(false)]
        public override byte Func_Id
        {
            // Returns 9, which is also the response's Id.
            get { return StartLockOutput_Request.Id; }
        }
        #endregion
        #region Prop. Func_Name
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StartLockOutput"; }
        }

        #endregion
        #region Prop. Func_InterfaceId
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 3; }
        }
        #endregion
        #region Prop. DefaultTimeOut
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return (Brimeto.Types.TU16)0; }
        }
        #endregion

        #region Function: ToBinaryStream
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Fixed order: firstMeasureTime, then measureDuration, then periodTime. For
                // example, a request with duration 20 and period 100 writes the time value first,
                // then 20, then 100. The parser puts them back into the right fields only because
                // it keeps this order.
                firstMeasureTime.ToBinaryStream(writer);
                measureDuration.ToBinaryStream(writer);
                periodTime.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                // Passes the exception on; the time value may already have been written if a later
                // field fails.
                throw;
            }
        }

        #endregion
        #region Function: ParseBinaryStream
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The reads follow the write order. If the two TU32 reads were swapped, duration
                // and period would be exchanged with no type mismatch, because both have the same
                // type.
                Globals.UnPack<Brimeto.Core.CommonTypes.TSyncTime>(reader, out firstMeasureTime);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out measureDuration);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out periodTime);
                // Set only once all three fields are read.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception ex)
            {
                // Fields read before the failure keep their new values while the status becomes
                // PARSE_ERROR. The exception then goes to the caller.
                Parsed = Brimeto.Types.ParsedStatus.PARSE_ERROR;
                throw;
            }
        }
        #endregion
        #endregion
    }
    #endregion

}
