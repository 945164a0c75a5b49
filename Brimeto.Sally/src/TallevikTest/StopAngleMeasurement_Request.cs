using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.TallevikTest
{
    /// <summary>
    /// Stop the time base.
    /// </summary>
    [Request]
    public class StopAngleMeasurement_Request : DeviceRequest<StopAngleMeasurement_Request>
    {
        /// <summary>
        /// The cmd identification (8 bit) for the Request StopAngleMeasurement_Request.
        /// </summary>
        public const byte Id = 5;

        private Axis axis;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public StopAngleMeasurement_Request() 
        {
            // Without an explicit axis, the enum member with value zero is stopped.
            axis = default(Axis);
        }
        /// <summary>
        /// The value constructor.
        /// </summary>
        /// <param name="axis">For more information look at the property <see cref="Axis"/>.</param>
        public StopAngleMeasurement_Request( Axis axis )
        {
            this.axis = axis;
        }
        /// <summary>
        /// Specify what axis to stop measurements.
        /// </summary>
        [Description("Specify what axis to stop measurements.")]
        public Axis Axis
        {
            get { return axis ; }
            set { this.axis = value; }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        /// <summary>
        /// Matches Id and the StopAngleMeasurement_Response, so both share function 5 on interface
        /// 43.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 5; } }
        [Browsable(false)]
        public override string Func_Name { get { return "StopAngleMeasurement"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 43; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } } 

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The axis enum is the whole payload.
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
                // Parsed is set only after the axis is read. On failure the status becomes
                // ParseError and the exception is rethrown.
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
