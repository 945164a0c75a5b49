using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.TallevikTest
{
    /// <summary>
    /// Sets the adcs digital potentiometer.
    /// </summary>
    [Request]
    public class SetDigitalPotentiometer_Request: DeviceRequest<SetDigitalPotentiometer_Request>
    {
        /// <summary>
        /// The cmd identification (8 bit) for the Request SetDigitalPotentiometer_Request.
        /// </summary>
        public const byte Id = 3;

        private TU16 wiper;
        private DigitalPotentiometerChannel channel;
        private Axis axis;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetDigitalPotentiometer_Request() 
        {
            wiper = new TU16();
            // Channel and axis start at their enum members with value zero, so an unset request
            // targets those.
            channel = default(DigitalPotentiometerChannel);
            axis = default(Axis);
        }
        /// <summary>
        /// The value constructor.
        /// </summary>
        /// <param name="wiper">For more information look at the property <see cref="Wiper"/>.</param>
        /// <param name="channel">For more information look at the property <see cref="Channel"/>.</param>
        /// <param name="axis">For more information look at the property <see cref="Axis"/>.</param>
        public SetDigitalPotentiometer_Request( TU16 wiper, DigitalPotentiometerChannel channel, Axis axis )
        {
            this.wiper = wiper;
            this.channel = channel;
            this.axis = axis;
        }
        /// <summary>
        /// The position of the wiper
        /// </summary>
        [Description("The position of the wiper")]
        public TU16 Wiper
        {
            get { return wiper ; }
            // No range check happens here; any 16 bit value is sent as the wiper position.
            set { this.wiper = value; }
        }
        /// <summary>
        /// The cannel to set.
        /// </summary>
        [Description("The cannel to set.")]
        public DigitalPotentiometerChannel Channel
        {
            get { return channel ; }
            set { this.channel = value; }
        }
        /// <summary>
        /// Horizontal or vertical
        /// </summary>
        [Description("Horizontal or vertical")]
        public Axis Axis
        {
            get { return axis ; }
            set { this.axis = value; }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        /// <summary>
        /// Matches Id and the SetDigitalPotentiometer_Response, so both share function 3 on
        /// interface 43.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 3; } }
        [Browsable(false)]
        public override string Func_Name { get { return "SetDigitalPotentiometer"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 43; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } } 

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Payload order is wiper, channel enum, then axis enum. ParseBinaryStream reads
                // the same order, so the two methods change together.
                wiper.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<DigitalPotentiometerChannel>(channel, writer);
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
                // Parsed is set only after all three values are read. A failure sets ParseError
                // and rethrows, and values read before it keep their new contents.
                Globals.UnPack<TU16>(reader, out wiper);
                channel = (DigitalPotentiometerChannel)CalrivoSerializeRoot.ReadEnum<DigitalPotentiometerChannel>(reader);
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
