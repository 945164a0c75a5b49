/*
 * Defines a wireless-networking event with function id 1 and no payload. It derives from
 * DeviceEventFromServer rather than the request or response bases, and unlike those classes it
 * overrides no DefaultTimeOut.
 */
namespace Brimeto.Core.WirelessNetworking
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [DeviceEvent]
    public class WirelessChangesApplied_Event : DeviceEventFromServer<WirelessChangesApplied_Event>
    {
        public const byte Id = 1;

        public WirelessChangesApplied_Event() : base() { }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [Browsable(false)]
        public override string Func_Name { get { return "WirelessChangesApplied"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return (byte)Core.InterfaceId.WirelessNetworking; } }


        /// <summary>
        /// The event has no fields, so nothing is written.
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

        /// <summary>
        /// Marks the event as parsed OK without reading from the stream.
        /// </summary>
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
