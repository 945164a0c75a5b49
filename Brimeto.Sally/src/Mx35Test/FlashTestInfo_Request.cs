/*
 * Defines the request for FlashTestInfo, function 0x1B on interface 0x2F. The request has no
 * fields, so serializing writes no bytes and parsing reads none; parsing only marks the message as
 * parsed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>Retrieves info about the flash.</summary>
    [Request]
    [Description("Retrieves info about the flash.")]
    public class FlashTestInfo_Request : DeviceRequest<FlashTestInfo_Request>
    {
        #region Constants

        /// <summary>
        /// The same value, 0x1B, is used by Func_Id below and by FlashTestInfo_Response, so change
        /// all three together.
        /// </summary>
        public const byte Id = 0x1B;
        #endregion

        #region Constructors

        public FlashTestInfo_Request()
        {
        }

        #endregion

        #region Properties

        /// <summary>Always false for user commands, only used for testing.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x1B; } }

        [Browsable(false)]
        public override String Func_Name { get { return "FlashTestInfo"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2F; } }
        /// <summary>
        /// This request returns 12 here, while the other requests in this namespace return 0.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 12; } }
        #endregion

        #region Methods

        /// <summary>
        /// The try body is empty because there is no payload. The bare throw rethrows the exception
        /// with its original stack trace.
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
                // Neither reader nor count is used, so parsing cannot fail and always ends at
                // VALUES_OK.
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
