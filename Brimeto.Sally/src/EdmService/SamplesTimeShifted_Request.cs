/*
 * Requests time-shifted raw ADC samples as function 38 on interface 44. It takes three unsigned
 * arguments: the first sample, the last sample and the number of laser shots averaged per sample.
 * The values are written and read in the order start, stop, average, which fixes their wire
 * positions. The paired response carries no data, so the samples are not returned in it.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmService
{
    [Description("Raw sample direct from fast ADC, Possible several samples averaged from same time if so requested.\nResolution in time is higher then ADC sample time since several laser shoot is done with different delay\nof laser pulses and then merged together to one array with highe resolution samples.")]
    [Request]
    public class SamplesTimeShifted_Request : DeviceRequest<SamplesTimeShifted_Request>
    {
        #region Constants, enums, static stuff
        public const byte Id = 38;
        #endregion

        #region Variables
        /// <summary>
        /// Sample index counted from the laser trigger. For example, Start 100, Stop 500 and
        /// Average 4 ask for the samples between index 100 and 500, each averaged over 4 shots.
        /// </summary>
        private TU32 start;
        private TU32 stop;
        private TU32 average;
        #endregion

  
        #region Constructors
        public SamplesTimeShifted_Request()
        {
            start = new TU32();
            stop = new TU32();
            average = new TU32();
        }

        /// <summary>
        /// Stores all three values as given; the rule that Stop must exceed Start is not checked
        /// here.
        /// </summary>
        public SamplesTimeShifted_Request(TU32 start, TU32 stop, TU32 average)
        {
            this.start = start;
            this.stop = stop;
            this.average = average;
        }

        #endregion
        #region Properties

        [Description("Start collecting samples from this sample, counting samples from trig of laser shoot.")]
        public TU32 Start { get { return start; } set { start = value; } }

        [Description("Stop collecting samples from this sample. Must be a greater value then Start argument.")]
        public TU32 Stop { get { return stop; } set { stop = value; } }

        [Description("Average this number laser shoots in every sample.")]
        public TU32 Average { get { return average; } set { average = value; } }

       [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 38; } }

        [Browsable(false)]
        public override string Func_Name { get { return "SamplesTimeShifted"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion

        #region Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                start.ToBinaryStream(writer);
                // Stop sits between start and average, so moving this line shifts its neighbours'
                // positions on the wire.
                stop.ToBinaryStream(writer);
                average.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads start, stop and average in turn. If a later read throws, the fields already read
        /// keep their new values and the status becomes Failed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU32>(reader, out start);
                Globals.UnPack<TU32>(reader, out stop);
                Globals.UnPack<TU32>(reader, out average);
                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
  
    }
}
