/*
 * Carries the FPGA debug register value back from the device as a single TU32 field. Serialization
 * delegates to the field's own ToBinaryStream and parsing to Globals.UnPack, so writer and reader
 * agree only as long as both use the TU32 encoding. Parsed becomes RXOK once the value has been
 * unpacked, and Failed if unpacking throws, with the exception rethrown to the caller. The
 * parameterless constructor starts with a new TU32, so the field holds a value before any parse.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Description("Read a 32-bit long debug register in the FPGA on SRX.\nThe bits measning are not defined and can be changed \nfor diffrent debug senarios. The bits are only possible to\nmanipulate by the FPGA.\nThe register is availible via SPI interface.")]
    [Response]
    public class ReadFpgaDebugRegister_Response : DeviceResponse<ReadFpgaDebugRegister_Response>
    {
        public const byte Id = 0x89;
        /// <summary>
        /// Filled by a constructor, the setter or ParseBinaryStream; it is the whole wire payload
        /// of this message.
        /// </summary>
        private TU32 registerValue;

        public ReadFpgaDebugRegister_Response()
        {
            this.registerValue = new TU32();
        }

        public ReadFpgaDebugRegister_Response(TU32 registerValue)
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
                return 0x89;
            }
        }
        [Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "ReadFpgaDebugRegister";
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
                // UnPack assigns through out, so after a successful call the field holds the
                // freshly read value instead of the constructor's default.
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
