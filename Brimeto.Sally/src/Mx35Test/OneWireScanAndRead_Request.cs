/*
 * Describes request function 1 on interface 47 with two parameters: a TU32 loop count and a TU8
 * recovery time setting, serialized with loops first. OneWireScanAndRead_Response shares the same
 * Id and Func_Name.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    [Request]
    public class OneWireScanAndRead_Request : DeviceRequest<OneWireScanAndRead_Request>
    {
        public const byte Id = 1;

        private TU32 loops;
        /// <summary>
        /// The 0 to 15 range in the TRec0 description is not checked in this class: the
        /// constructor, setter and parser store whatever value they are given.
        /// </summary>
        private TU8 tRec0;

        /// <summary>
        /// Gives both parameters default instances, so the request can be serialized before they
        /// are set.
        /// </summary>
        public OneWireScanAndRead_Request()
        {
            loops = new TU32();
            tRec0 = new TU8();
        }

        public OneWireScanAndRead_Request(TU32 loops, TU8 tRec0)
        {
            this.loops = loops;
            this.tRec0 = tRec0;
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "OneWireScanAndRead"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        [Description(null)]
        public TU32 Loops { get { return loops; } set { loops = value; } }

        [Description("Recovery time values 0-15 are valied. Se tabel in datasheet, Value 15 means 25.25 us.")]
        public TU8 TRec0 { get { return tRec0; } set { tRec0 = value; } }


        /// <summary>
        /// Writes loops and then tRec0. The parser reads them in the same order, so on the wire the
        /// TU32 field always comes before the TU8 field.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                loops.ToBinaryStream(writer);
                tRec0.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parsed becomes Success only after both reads return. If either read throws, Parsed is
        /// set to Fail and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Types.Globals.UnPack<TU32>(reader, out loops);
                Types.Globals.UnPack<TU8>(reader, out tRec0);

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
