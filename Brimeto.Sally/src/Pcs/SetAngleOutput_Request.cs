/*
 * Carries the SetAngleOutput request, function id 0xE on interface 0x3, with three fields: a
 * TSyncTime for the first measurement, then a TU32 measure duration and a TU32 period.
 * ToBinaryStream writes them in exactly that order and ParseBinaryStream reads them in the same
 * order, so the field order is the wire layout. The parameterless constructor gives each field a
 * default instance. The three-argument constructor and the properties store whatever is passed.
 * Output started this way is stopped with StopAngleOutput_Request, which has its own function id,
 * and the reply to this request has an empty body.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;
using Brimeto.Core.Args;
using Brimeto.Core.CommonTypes;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.Pcs
{
    /// <summary>
    /// C# version of the xml interface
    /// </summary>
    [RequestAttribute(), Description("Start output of angles via AngleoOutput Event. Ends output with function request StopAngleOutput.")]
    public class SetAngleOutput_Request 
        : DeviceRequest<SetAngleOutput_Request>
    {
        /// <summary>
        /// Duplicates Func_Id, so the two must be changed together.
        /// </summary>
        public const Byte Id						= 0xE;
        TSyncTime firstMeasureTime;
        /// <summary>
        /// Duration and period are separate fields, sent one after the other; swapping their write
        /// or read order would silently exchange their meanings, since both are TU32.
        /// </summary>
        TU32 measureDuration;
        TU32 periodTime;

        /// <summary>
        /// Start of angle measure. The start time is in center of the measure time.
        /// </summary>
        [Description("Start of angle measure. The start time is in center of the measure time.")]
        public TSyncTime FirstMeasureTime
        {
          get {return firstMeasureTime;}
          set {firstMeasureTime = value;}
        }

        /// <summary>
        /// Sample duration for one angle output (ms). Output as fast as possible after this time.
        /// </summary>
        [Description("Sample duration for one angle output (ms). Output as fast as possible after this time.")]
        public TU32 MeasureDuration
        {
          get {return measureDuration;}
          set {measureDuration = value;}
        }

        /// <summary>
        /// Time between angle measurings in ms,
        /// </summary>
        [Description("Time between angle measurings in ms,")]
        public TU32 PeriodTime
        {
          get {return periodTime;}
          set {periodTime = value;}
        }

        /// <summary>
        /// Default instances for all three fields let an unfilled request serialise without a
        /// missing-field failure.
        /// </summary>
        public SetAngleOutput_Request()
        : base()
        {
            this.firstMeasureTime = new TSyncTime();
            this.measureDuration = new TU32();
            this.periodTime = new TU32();
        }
        /// <summary>
        /// The arguments are stored in the given order without any range or relation check between
        /// duration and period.
        /// </summary>
        public SetAngleOutput_Request(TSyncTime firstMeasureTime, TU32 measureDuration, TU32 periodTime)
        : base()
        {
            this.firstMeasureTime = firstMeasureTime;
            this.measureDuration = measureDuration;
            this.periodTime = periodTime;
        }


        [DefaultValue(false)]
        public override Boolean IsInternal {get{return false;}}

        [Browsable(false)]
        public override Byte Func_Id {get{return 0xE;}}

        [Browsable(false)]
        public override String Func_Name {get{return "SetAngleOutput";}}

        [Browsable(false)]
        public override Byte Func_InterfaceId {get{return 0x3;}}

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; } 
        }

        /// <summary>
        /// The layout is time, then duration, then period; ParseBinaryStream depends on the same
        /// sequence.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                /// FirstMeasureTime TSyncTime
                this.firstMeasureTime.ToBinaryStream(writer);

                /// MeasureDuration TU32
                this.measureDuration.ToBinaryStream(writer);

                /// PeriodTime TU32
                this.periodTime.ToBinaryStream(writer);

            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Each field is unpacked in write order, and Parsed turns OK only after the third read
        /// succeeds.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                /// FirstMeasureTime TSyncTime
                Globals.UnPack<TSyncTime>(reader,out this.firstMeasureTime);

                /// MeasureDuration TU32
                Globals.UnPack<TU32>(reader,out this.measureDuration);

                /// PeriodTime TU32
                Globals.UnPack<TU32>(reader,out this.periodTime);

                Parsed = ParsedStatus.OK;
            }
            catch(Exception)
            {
                // A failure on any of the three reads leaves FailedHard set, even if earlier
                // fields were already overwritten.
                Parsed = ParsedStatus.FailedHard;
                throw;
            }

        }
    }

}
