/*
 * Defines the reply to FlashTestMarchFt (0x1D on interface 0x2F), which carries no payload.
 * Serializing writes nothing, and parsing reads nothing before marking the message VALUES_OK.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>Performs a March-FT test of the flash in given range.</summary>
    [Response]
    [Description("Performs a March-FT test of the flash in given range.")]
    public class FlashTestMarchFt_Response : DeviceResponse<FlashTestMarchFt_Response>
    {
        #region Constants

        /// <summary>
        /// This must equal Func_Id and the Id of FlashTestMarchFt_Request.
        /// </summary>
        public const byte Id = 0x1D;
        #endregion

        #region Constructors

        public FlashTestMarchFt_Response()
        {
        }

        #endregion

        #region Properties

        /// <summary>Always false for user commands, only used for testing.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x1D; } }

        [Browsable(false)]
        public override String Func_Name { get { return "FlashTestMarchFt"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2F; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }
        #endregion

        #region Methods

        /// <summary>
        /// The empty body means this reply puts no bytes on the wire.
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
                // No bytes are consumed and count is ignored. No field in this reply holds a
                // result of the test.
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
