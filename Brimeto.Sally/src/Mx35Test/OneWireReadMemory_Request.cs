/*
 * Describes request function 3 on interface 47, which asks for a span of bytes from one one-wire
 * chip's memory without interpreting them. The chip is named by a OneWireId, the span by a TU16
 * start offset and a TU8 byte count, and all three are serialized in that order.
 * OneWireReadMemory_Response carries the same Id and Func_Name and holds the bytes that come back.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    [Request]
    [Description("Raw read, does not interpret data")]
    public class OneWireReadMemory_Request : DeviceRequest<OneWireReadMemory_Request>
    {
        /// <summary>
        /// Same value as OneWireReadMemory_Response.Id.
        /// </summary>
        public const byte Id = 3;

        private OneWireId owId;
        private TU16 address;
        private TU8 length;

        /// <summary>
        /// Gives every field a default instance, so an unconfigured request can still be
        /// serialized.
        /// </summary>
        public OneWireReadMemory_Request()
        {
            owId = new OneWireId();
            address = new TU16();
            length = new TU8();
        }

        public OneWireReadMemory_Request(OneWireId owId, TU16 address, TU8 length)
        {
            this.owId = owId;
            this.address = address;
            this.length = length;
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "OneWireReadMemory"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        [Description("8-bytes id for memory device to read.")]
        public OneWireId OwId { get { return owId; } set { owId = value; } }

        [Description("Byte offset to start read from")]
        public TU16 Address { get { return address; } set { address = value; } }

        [Description("Number of bytes to read")]
        public TU8 Length { get { return length; } set { length = value; } }


        /// <summary>
        /// The wire layout is chip id, then offset, then length. ParseBinaryStream reads in the
        /// same order, so reordering either method on its own would make a round trip assign bytes
        /// to the wrong fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                owId.ToBinaryStream(writer);
                address.ToBinaryStream(writer);
                length.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parsed becomes Success only after all three reads return. An exception from any read
        /// sets Parsed to Fail and is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Types.Globals.UnPack<OneWireId>(reader, out owId);
                Types.Globals.UnPack<TU16>(reader, out address);
                Types.Globals.UnPack<TU8>(reader, out length);

                Parsed = ParsedStatus.Success;

            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        } // ParseBinaryStream Function

    }
}
