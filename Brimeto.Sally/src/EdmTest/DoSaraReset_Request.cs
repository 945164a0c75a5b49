/*
 * Builds the DoSaraReset request, function id 43 on interface 21, which has no payload.
 * ToBinaryStream writes no bytes and ParseBinaryStream reads none, so parsing only marks the
 * request Copied. The reply, DoSaraReset_Response, holds the same id and carries a SaraFpgaStatus.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{

    [Description("Do a reset pulse to Sara Fpga")]
    [RequestAttribute]
    public class DoSaraReset_Request : DeviceRequest<DoSaraReset_Request>
    {
        /// <summary>
        /// Func_Id returns this value, and DoSaraReset_Response holds the same 43, so the two must
        /// change together.
        /// </summary>
        public const byte Id = 43;
        public DoSaraReset_Request() { }

        #region Request Attributes

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "DoSaraReset"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        #endregion

        #region Request Methods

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

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
            
                // No bytes are consumed, so Parsed becomes Copied whatever count says.
                Parsed = ParsedStatus.Copied;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Exceeded;
                throw;
            }
        }

        #endregion
    }
}
