/*
 * Describes request function 4 on interface 47, which names one one-wire switch device by its
 * OneWireId; that id is the whole payload. OneWireReadSwitch_Response, with the same Id and
 * Func_Name, carries the four state flags back.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    [Request]
    public class OneWireReadSwitch_Request : DeviceRequest<OneWireReadSwitch_Request>
    {
        public const byte Id = 4;

        private OneWireId owId;

        /// <summary>
        /// Starts with a default OneWireId, so the request can be serialized before OwId is
        /// assigned.
        /// </summary>
        public OneWireReadSwitch_Request()
        {
            owId = new OneWireId();
        }

        public OneWireReadSwitch_Request(OneWireId owId)
        {
            this.owId = owId;
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "OneWireReadSwitch"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        [Description("8-bytes id for switch device to read.")]
        public OneWireId OwId { get { return owId; } set { owId = value; } }


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                owId.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads the single id field. Parsed records whether that read returned or threw, and a
        /// thrown exception is passed on after Parsed is set to Fail.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Types.Globals.UnPack<OneWireId>(reader, out owId);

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
