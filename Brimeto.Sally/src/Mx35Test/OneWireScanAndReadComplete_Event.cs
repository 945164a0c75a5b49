/*
 * Defines event function 1 on interface 47, a server-sent scan-and-read completion notice with no
 * payload. ToBinaryStream writes nothing. ParseBinaryStream reads nothing and marks the event as
 * parsed, so all the event carries is its identifying properties.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    [DeviceEvent]
    public class OneWireScanAndReadComplete_Event : DeviceEventFromServer<OneWireScanAndReadComplete_Event>
    {
        public const byte Id = 1;
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override string Func_Name { get { return "OneWireScanAndReadComplete"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }

        /// <summary>
        /// No fields exist, so the serialized body is empty.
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
        /// Nothing is read, so this call leaves the reader's position unchanged.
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
