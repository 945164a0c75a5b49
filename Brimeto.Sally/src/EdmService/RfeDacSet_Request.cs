/*
 * Sends one DAC channel setting: which channel, a 12-bit value, and whether to store it in the
 * DAC's EEPROM as well. The three fields go onto the wire in a fixed order (channel enum, then
 * Value, then EeProm), and ParseBinaryStream reads them back in that same order. Reordering either
 * side would shift every later field. The reply, RfeDacSet_Response, carries no payload.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    [Request()] 
    public class RfeDacSet_Request : DeviceRequest<RfeDacSet_Request>
    {
        public const byte Id = 0x30;

        private global::Brimeto.Sally.EdmTest.Mcp4728Channel channel;
        private TU16 value;
        private TBool eeProm;

        /// <summary>
        /// The defaults are ChannelA, 0 and no EEPROM store, so an unset request sets channel A to
        /// zero without storing it.
        /// </summary>
        public RfeDacSet_Request()
        {
            this.channel = global::Brimeto.Sally.EdmTest.Mcp4728Channel.ChannelA;
            this.value = new TU16(0);
            this.eeProm = new TBool(false);
        }

        public RfeDacSet_Request(global::Brimeto.Sally.EdmTest.Mcp4728Channel channel, TU16 value, TBool eeProm)
        {
            this.channel = channel;
            this.value = value;
            this.eeProm = eeProm;
        }

        [Description("Channel to set")]
        public global::Brimeto.Sally.EdmTest.Mcp4728Channel Channel {
            get { return this.channel; }
            set { this.channel = value; }
        }

        /// <summary>
        /// Callers must keep Value within 0 to 4095; the setter stores whatever it is given.
        /// </summary>
        [Description(@"12-bit value to set (0-4095).")]
        public TU16 Value {
            get { return this.value; }
            // Inside this setter, value is the implicit parameter and hides the field of the same
            // name, so the this. prefix is what makes the assignment reach the field.
            set { this.value = value; }
        }

        [Description(@"Set to True if value should be stored in internal EEPROM in MCP4728.")]
        public TBool EeProm {
            get { return this.eeProm; }
            set { this.eeProm = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x30; } }

        [Browsable(false)]
        public override string Func_Name { get { return "RfeDacSet"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2c; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The channel goes first through the enum helper, because an enum has no
                // ToBinaryStream; the TU16 and TBool fields then write themselves.
                CalrivoSerializeRoot.WriteEnum<global::Brimeto.Sally.EdmTest.Mcp4728Channel>(this.channel, writer);
                this.value.ToBinaryStream(writer);
                this.eeProm.ToBinaryStream(writer);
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
                // The order mirrors ToBinaryStream exactly: channel, value, then the EEPROM flag.
                this.channel = (global::Brimeto.Sally.EdmTest.Mcp4728Channel)CalrivoSerializeRoot.ReadEnum<global::Brimeto.Sally.EdmTest.Mcp4728Channel>(reader);
                Globals.UnPack(reader, out this.value);
                Globals.UnPack(reader, out this.eeProm);


                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Any failure in the three reads marks the request as Exception before rethrowing.
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }
    }
}
