/*
 * Defines the reply to request function 1 on interface 47 as a response with no fields.
 * Serialization writes no bytes and parsing reads none, so a receiver learns only what Func_Id,
 * Func_Name and Func_InterfaceId identify.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{

    [Response]
    public class OneWireScanAndRead_Response : DeviceResponse<OneWireScanAndRead_Response>
    {
        public const byte Id = 1;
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


        /// <summary>
        /// The body is empty; nothing is written to the writer.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// No fields are read; Parsed is set to Success without touching the reader.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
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
