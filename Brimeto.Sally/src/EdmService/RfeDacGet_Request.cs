/*
 * Asks for the current DAC channel data. The request has no payload, so ToBinaryStream writes
 * nothing and ParseBinaryStream only sets the parsed status. The readings arrive in
 * RfeDacGet_Response, which uses the same Id.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    [Request()] 
    public class RfeDacGet_Request : DeviceRequest<RfeDacGet_Request>
    {
        /// <summary>
        /// Kept equal to Func_Id and to the response's Id, so change all three together.
        /// </summary>
        public const byte Id = 0x2f;

        public RfeDacGet_Request()
        {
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

                // With an empty payload there is nothing to check, so OK is set for any count.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }
    }
}
