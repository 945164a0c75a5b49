/*
 * Defines the reply to WirelessScan_Request, with the same function id 1, name and timeout; its
 * payload is a TArray of WirelessNetworkId entries. Serialization hands the whole array to
 * TArray's encoding in one call. The Ssids property exposes the array as a plain array through
 * explicit conversions.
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
    [Obsolete]
    [Description("Performs a scan and returns list of networks that are visible to the instrument.")]
    [Response()]
    public class WirelessScan_Response : DeviceResponse<WirelessScan_Response>
    {
        public const byte Id = 1;

        TArray<WirelessNetworkId> ssids;

        public WirelessScan_Response()
            : base()
        {
            // A default-constructed array keeps the field non-null, so a new response can be
            // serialized at once.
            this.ssids = new TArray<WirelessNetworkId>();
        }

        public WirelessScan_Response(TArray<WirelessNetworkId> ssids)
            : base()
        {
            this.ssids = ssids;
        }

        /// <summary>
        /// Each get and set goes through TArray's explicit conversion to or from
        /// WirelessNetworkId[]. Despite the name, the elements are whole network entries, each with
        /// signal strength, authentication and encryption as well as the SSID.
        /// </summary>
        [Description("")]
        public WirelessNetworkId[] Ssids { get { return (WirelessNetworkId[])this.ssids; } set { this.ssids = (TArray<WirelessNetworkId>)value; } }


        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "WirelessScan"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return (byte)Core.InterfaceId.WirelessNetworking; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return new TU16(12); } }


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.ssids.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A single UnPack reads the complete array. Parsed is set to OK only if it returns, and to
        /// INVALID if it throws.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {

                Globals.UnPack<TArray<WirelessNetworkId>>(reader, out this.ssids);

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
