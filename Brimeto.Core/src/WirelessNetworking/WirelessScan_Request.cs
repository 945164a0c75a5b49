/*
 * Defines the wireless-networking request with function id 1. It has no fields, so its encoded
 * body is empty and parsing only sets Parsed to OK.
 */
namespace Brimeto.Core.WirelessNetworking
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Performs a scan and returns list of networks that are visible to the instrument.
    /// </summary>
    [Request]
    [Description("Performs a scan and returns list of networks that are visible to the instrument.")]
    [Obsolete]
    public class WirelessScan_Request : DeviceRequest<WirelessScan_Request>
    {
        public const byte Id = 1;

        public WirelessScan_Request() : base() { }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "WirelessScan"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return (byte)Core.InterfaceId.WirelessNetworking; } }
        /// <summary>
        /// Returns 12 as the timeout, six times the 2 used by the other requests in this namespace.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return new TU16(12); } }


        /// <summary>
        /// Writes no bytes, since the request has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.INVALID;
                throw;
            }
        }

    }
}
