/*
 * Defines the request for GetPowerFailStatus, function 0x1F on interface 0x2F. It carries no
 * fields, so serializing writes no bytes and parsing reads none; parsing only marks the message
 * VALUES_OK.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>Get POWERFAIL# alert signal status</summary>
    [Request]
    [Description("Get POWERFAIL# alert signal status")]
    public class GetPowerFailStatus_Request : DeviceRequest<GetPowerFailStatus_Request>
    {
        #region Constants

        /// <summary>
        /// This must stay equal to Func_Id below and to the Id of GetPowerFailStatus_Response.
        /// </summary>
        public const byte Id = 0x1F;
        #endregion

        #region Constructors

        public GetPowerFailStatus_Request()
        {
        }

        #endregion

        #region Properties

        /// <summary>Always false for user commands, only used for testing.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x1F; } }

        [Browsable(false)]
        public override String Func_Name { get { return "GetPowerFailStatus"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2F; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }
        #endregion

        #region Methods

        /// <summary>
        /// The body is empty because there is no payload. The bare throw keeps the original stack
        /// trace.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The reader is not read and count is ignored, so parsing always succeeds.
                Parsed = ParsedStatus.VALUES_OK;

            }
            catch (Exception exception)
            {
                Parsed = ParsedStatus.VALUES_GARBAGE;
                throw;
            }
        }

        #endregion
    }
}
