/*
 * Represents the request that asks the device for the FPGA debug register; the request itself
 * carries no arguments. ToBinaryStream writes no bytes, and ParseBinaryStream reads none and sets
 * Parsed to RXOK directly. The register contents come back in ReadFpgaDebugRegister_Response,
 * which shares this Id.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Description("Read a 32-bit long debug register in the FPGA on SRX.\nThe bits measning are not defined and can be changed \nfor diffrent debug senarios. The bits are only possible to\nmanipulate by the FPGA.\nThe register is availible via SPI interface."), Request]
    public class ReadFpgaDebugRegister_Request : DeviceRequest<ReadFpgaDebugRegister_Request>
    {
        /// <summary>
        /// Must match the literal in Func_Id below and ReadFpgaDebugRegister_Response.Id; the three
        /// values are separate literals and must be edited together.
        /// </summary>
        public const byte Id = 0x89;

        public ReadFpgaDebugRegister_Request()
        {
        }

        #region Properties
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
                // The same interface id is returned by every request and response class in these
                // files.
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
