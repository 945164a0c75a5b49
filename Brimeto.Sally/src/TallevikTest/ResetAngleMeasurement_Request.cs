using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.TallevikTest
{
    /// <summary>
    /// Set the Period of the measurement to 0.
    /// </summary>
    [Description("Set the Period of the measurement to 0.")]
    [Request]
    public class ResetAngleMeasurement_Request : DeviceRequest<ResetAngleMeasurement_Request>
    {
        /// <summary>
        /// The cmd identification (8 bit) for the Request ResetAngleMeasurement_Request.
        /// </summary>
        public const byte Id = 6;

        private Axis axis;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ResetAngleMeasurement_Request() 
        {
            // Without an explicit axis, the enum member with value zero is the one reset.
            axis = default(Axis);
        }
        /// <summary>
        /// The value constructor.
        /// </summary>
        /// <param name="axis">For more information look at the property <see cref="Axis"/>.</param>
        public ResetAngleMeasurement_Request( Axis axis )
        {
            this.axis = axis;
        }
        /// <summary>
        /// Specify what axis to reset measurements.
        /// </summary>
        [Description("Specify what axis to reset measurements.")]
        public Axis Axis
        {
            get { return axis ; }
            set { this.axis = value; }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        /// <summary>
        /// Matches Id, giving this request function 6 on interface 43, the interface shared by all
        /// these messages.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 6; } }
        [Browsable(false)]
        public override string Func_Name { get { return "ResetAngleMeasurement"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 43; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } } 

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The axis enum is the whole payload, written the same way as in the stop request.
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
                // ParseError and the exception is passed on unchanged.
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
