/*
 * Builds the request that writes a value into the FPGA debug register; ReadFpgaDebugRegister is
 * the matching read. Its payload is one TU32, serialized through the field's own ToBinaryStream
 * and restored with Globals.UnPack. ReadFpgaDebugRegister_Response uses the same encoding for the
 * value it returns. Parsed becomes RXOK after the value is unpacked, and Failed if unpacking
 * throws.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Description("Set a value to a debug register in the FPGA.\nThe bits measning are not defined and can be changed \nfor diffrent debug senarios. The bits are manipulate by\nMCU via SPI interface and read only for the FPGA."), Request]
    public class SetFpgaDebugRegister_Request : DeviceRequest<SetFpgaDebugRegister_Request>
    {
        public const byte Id = 0x8A;
        /// <summary>
        /// The whole payload; this class applies no masking or range check before the value is
        /// written.
        /// </summary>
        private TU32 registerValue;

        public SetFpgaDebugRegister_Request()
        {
            // Starts with a new TU32, so a default request holds a value to serialize before
            // RegisterValue is set.
            this.registerValue = new TU32();
        }

        public SetFpgaDebugRegister_Request(TU32 registerValue)
        {
            this.registerValue = registerValue;
        }

        #region Properties
        [Description("")]
        public TU32 RegisterValue
        {
            get
            {
                return this.registerValue;
            }
            set
            {
                this.registerValue = value;
            }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        public override Byte Func_Id
        {
            get
            {
                return 0x8A;
            }
        }
        [Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "SetFpgaDebugRegister";
            }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get
            {
                return 0x15;
            }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }
        #endregion

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.registerValue.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // The value is read with the same TU32 unpacking that
                // ReadFpgaDebugRegister_Response uses, so both directions share one encoding.
                Globals.UnPack<TU32>(reader, out this.registerValue);
                Parsed = ParsedStatus.RXOK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
