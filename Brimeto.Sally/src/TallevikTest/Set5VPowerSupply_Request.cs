using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.TallevikTest
{
    /// <summary>
    /// Set the power supply on or off.
    /// </summary>
    [Description("Set the power supply on or off.")]
    [Request]
    public class Set5VPowerSupply_Request : DeviceRequest<Set5VPowerSupply_Request>
    {
        /// <summary>
        /// The cmd identification (8 bit) for the Request Set5VPowerSupply_Request.
        /// </summary>
        public const byte Id = 1;

        private TBool onOff;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Set5VPowerSupply_Request() 
        {
            // Unless OnOff is set, the default TBool instance is what gets sent.
            onOff = new TBool();
        }
        /// <summary>
        /// The value constructor.
        /// </summary>
        /// <param name="onOff">For more information look at the property <see cref="OnOff"/>.</param>
        public Set5VPowerSupply_Request( TBool onOff )
        {
            this.onOff = onOff;
        }
        /// <summary>
        /// Set to true for power on, false for power off.
        /// </summary>
        [Description("Set to true for power on, false for power off.")]
        public TBool OnOff
        {
            get { return onOff ; }
            set { this.onOff = value; }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        /// <summary>
        /// Matches Id and the Set5VPowerSupply_Response, so request and reply share function 1 on
        /// interface 43.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 1; } }
        [Browsable(false)]
        public override string Func_Name { get { return "Set5VPowerSupply"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 43; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } } 

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // This single flag is the whole payload.
                onOff.ToBinaryStream(writer);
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
                // Parsed is set only after the flag is read. On failure the status becomes
                // ParseError and the exception is passed on.
                Globals.UnPack<TBool>(reader, out onOff);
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
