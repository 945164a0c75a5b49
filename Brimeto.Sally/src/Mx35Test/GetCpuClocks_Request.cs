/*
 * Defines the request for GetCpuClocks, function 0x20 on interface 0x2F. It has no payload, so
 * ToBinaryStream writes nothing and ParseBinaryStream only sets Parsed to VALUES_OK.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>Gets frequencies for a lot of internal clocks.</summary>
    [Request]
    [Description("Gets frequencies for a lot of internal clocks.")]
    public class GetCpuClocks_Request : DeviceRequest<GetCpuClocks_Request>
    {
        #region Constants

        /// <summary>
        /// The same value, 0x20, appears in Func_Id and in GetCpuClocks_Response, so keep all three
        /// equal.
        /// </summary>
        public const byte Id = 0x20;
        #endregion

        #region Constructors

        public GetCpuClocks_Request()
        {
        }

        #endregion

        #region Properties

        /// <summary>Always false for user commands, only used for testing.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x20; } }

        [Browsable(false)]
        public override String Func_Name { get { return "GetCpuClocks"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2F; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }
        #endregion

        #region Methods

        /// <summary>
        /// The body is empty because there is nothing to send. The bare throw keeps the original
        /// stack trace.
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
                // Nothing is read from the stream and count is ignored.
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
