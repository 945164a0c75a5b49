/*
 * Acknowledges a SetFpgaDebugRegister request without data: ToBinaryStream writes no bytes, and
 * ParseBinaryStream reads none before setting Parsed to RXOK. The written value is not echoed
 * back; the ReadFpgaDebugRegister request returns the register contents. Id and Func_Id repeat the
 * request's value and must be changed with it.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Description("Set a value to a debug register in the FPGA.\nThe bits measning are not defined and can be changed \nfor diffrent debug senarios. The bits are manipulate by\nMCU via SPI interface and read only for the FPGA.")]
    [Response]
    public class SetFpgaDebugRegister_Response : DeviceResponse<SetFpgaDebugRegister_Response>
    {
        /// <summary>
        /// Separate literal from the one in Func_Id and from SetFpgaDebugRegister_Request.Id; all
        /// three must be edited together.
        /// </summary>
        public const byte Id = 0x8A;

        public SetFpgaDebugRegister_Response()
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
