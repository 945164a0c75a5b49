/*
 * Acknowledges a SetFpgaActionBit request with an empty payload: writing emits no bytes, and
 * parsing consumes none before marking the message RXOK. The reply does not echo the bit number or
 * the resulting state, so a caller learns only that a response with this function number arrived.
 * Id, Func_Id and Func_Name must stay equal to those of SetFpgaActionBit_Request.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Description("Set or Clear a bit in the FPGA action register."), Response]
    public class SetFpgaActionBit_Response : DeviceResponse<SetFpgaActionBit_Response>
    {
        public const byte Id = 0x85;

        public SetFpgaActionBit_Response()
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
                return 0x85;
            }
        }
        [Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "SetFpgaActionBit";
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
