/*
 * Acknowledges LaserTrigDelaySet and carries no payload: ToBinaryStream writes no bytes and
 * ParseBinaryStream reads none. Its Id, Func_Id and Func_Name match the request's.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    [Response()] 
    public class LaserTrigDelaySet_Response : DeviceResponse<LaserTrigDelaySet_Response>
    {
        public const byte Id = 0x31;

        public LaserTrigDelaySet_Response()
        {
        }

        /// <summary>
        /// DefaultValue(false) matches the value the getter returns, so a property grid shows
        /// IsInternal as unchanged.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x31; } }

        [Browsable(false)]
        public override string Func_Name { get { return "LaserTrigDelaySet"; } }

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

                // No bytes are read, so the reply is marked OK for whatever count is passed in.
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
