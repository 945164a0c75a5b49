/*
 * Builds the SetSaraDefault request, function id 42 on interface 21, which carries no payload.
 * ToBinaryStream writes no bytes, and ParseBinaryStream reads none before marking the request
 * Copied. The result comes back in SetSaraDefault_Response as a SaraFpgaStatus.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{

    [Description("Set reset values to Sara FPGA")]
    [RequestAttribute]
    public class SetSaraDefault_Request : DeviceRequest<SetSaraDefault_Request>
    {
        /// <summary>
        /// Same value as SetSaraDefault_Response.Id, so keep the two equal.
        /// </summary>
        public const byte Id = 42;
        public SetSaraDefault_Request() { }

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
            get { return "SetSaraDefault"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // DefaultTimeOut is 0 here, as in the other classes shown.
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
            
                // This line is reached without reading, since the request has no fields.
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
