/*
 * Holds the reply to RfeDacGet: an array of per-channel DAC data. The array is the only field. It
 * is written and read as one TArray in a single fixed position, which keeps ToBinaryStream and
 * ParseBinaryStream symmetric.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    [Response()] 
    public class RfeDacGet_Response : DeviceResponse<RfeDacGet_Response>
    {
        public const byte Id = 0x2f;

        private TArray<global::Brimeto.Sally.EdmTest.Mcp4728ChannelData> channels;

        public RfeDacGet_Response()
        {
            // The default is an empty list, so a response built without data can still be
            // serialized.
            this.channels = new TArray<global::Brimeto.Sally.EdmTest.Mcp4728ChannelData>();
        }

        public RfeDacGet_Response(TArray<global::Brimeto.Sally.EdmTest.Mcp4728ChannelData> channels)
        {
            this.channels = channels;
        }

        /// <summary>
        /// The description names channels A to D, but the array length is whatever was parsed or
        /// assigned.
        /// </summary>
        [Description("DAC channel A-D")]
        public global::Brimeto.Sally.EdmTest.Mcp4728ChannelData[] Channels {
            get { return this.channels; }
            // Assigning a plain array converts it into a TArray, so the serializer's list type
            // stays behind this array-facing property.
            set { this.channels = (TArray<global::Brimeto.Sally.EdmTest.Mcp4728ChannelData>)value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x2f; } }

        [Browsable(false)]
        public override string Func_Name { get { return "RfeDacGet"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2c; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                channels.ToBinaryStream(writer);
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
                // Reads the channel list from the same position that ToBinaryStream writes it to.
                Globals.UnPack(reader, out this.channels);


                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Marks the reply as failed before rethrowing, so Parsed never stays OK after a
                // broken read.
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }
    }
}
