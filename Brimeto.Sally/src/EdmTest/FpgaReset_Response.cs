/*
 * Represents the reply to the FPGA reset request, which carries no payload of its own. Serializing
 * writes nothing, and parsing reads nothing from the stream and simply marks the message RXOK. The
 * reply therefore only confirms that a message with this function number arrived. Id, Func_Id and
 * Func_Name repeat the request's values and must stay in step with it.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Description("Generate a 10-11ms long reset pulse to FPGA on SRX."), Response]
    public class FpgaReset_Response : DeviceResponse<FpgaReset_Response>
    {
        public const byte Id = 0x88;

        public FpgaReset_Response()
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
                return 0x88;
            }
        }
        [Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "FpgaReset";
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
                // No bytes are taken from the reader here, so parsing cannot fail on stream
                // content.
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
