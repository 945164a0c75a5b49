/*
 * Acknowledges RfeDacSet with an empty payload: it writes no bytes, reads none, and only records a
 * parsed status. It reuses the request's Id, Func_Id and Func_Name.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    [Response()] 
    public class RfeDacSet_Response : DeviceResponse<RfeDacSet_Response>
    {
        public const byte Id = 0x30;

        public RfeDacSet_Response()
        {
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

        /// <summary>
        /// Each message class returns its own literal here, so a change affects this reply only.
        /// </summary>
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

                // Nothing is read, so any received reply is marked OK whatever count is passed in.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // The status is set before the exception is rethrown to the caller.
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }
    }
}
