using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.TallevikTest
{
    /// <summary>
    /// Sets the asmu to the state "Initialized", start time base and start the angle measurement.
    /// </summary>
    [Request]
    public class StartAngleMeasurement_Request : DeviceRequest<StartAngleMeasurement_Request>
    {
        /// <summary>
        /// The cmd identification (8 bit) for the Request StartAngleMeasurement_Request.
        /// </summary>
        public const byte Id = 4;

        private TU16 samplePeriod;
        private Axis axis;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public StartAngleMeasurement_Request() 
        {
            // The default TU16 and the zero-valued Axis are sent unless both properties are set.
            samplePeriod = new TU16();
            axis = default(Axis);
        }
        /// <summary>
        /// The value constructor.
        /// </summary>
        /// <param name="samplePeriod">For more information look at the property <see cref="SamplePeriod"/>.</param>
        /// <param name="axis">For more information look at the property <see cref="Axis"/>.</param>
        public StartAngleMeasurement_Request( TU16 samplePeriod, Axis axis )
        {
            this.samplePeriod = samplePeriod;
            this.axis = axis;
        }
        /// <summary>
        /// The time between two samples in ms. Range 10 ms to 10000 ms.
        /// </summary>
        [Description("The time between two samples in ms. Range 10 ms to 10000 ms.")]
        public TU16 SamplePeriod
        {
            // The setter does not enforce the 10 to 10000 ms range; any 16 bit value is written as
            // given.
            get { return samplePeriod ; }
            set { this.samplePeriod = value; }
        }
        /// <summary>
        /// Specify what axis to start measurements.
        /// </summary>
        [Description("Specify what axis to start measurements.")]
        public Axis Axis
        {
            get { return axis ; }
            set { this.axis = value; }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        /// <summary>
        /// Matches Id and the StartAngleMeasurement_Response, so both share function 4 on interface
        /// 43.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 4; } }
        [Browsable(false)]
        public override string Func_Name { get { return "StartAngleMeasurement"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 43; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } } 

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Payload order is sample period, then the axis enum. ParseBinaryStream reads the
                // same order.
                samplePeriod.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<Axis>(axis, writer);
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
                // Parsed is set only after both values are read. A failure sets ParseError and
                // rethrows, and a period read before it is kept.
                Globals.UnPack<TU16>(reader, out samplePeriod);
                axis = (Axis)CalrivoSerializeRoot.ReadEnum<Axis>(reader);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    } // End class
}
