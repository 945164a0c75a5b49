/*
 * Builds the request that stops the tracker on interface 0x05 under function Id 0x04. It carries
 * no payload, so ToBinaryStream writes nothing and ParseBinaryStream reads nothing before setting
 * Parsed to OK. The StopTracker response with the same Id is its reply.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Tracker
{    
    [Request]
    [Description(@"Stops the tracker")]
    public class StopTracker_Request : DeviceRequest<StopTracker_Request>
    {
        [Browsable(false)]
        public const Byte Id = 0x04;

        public StopTracker_Request()
        {
            
        }
        

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override Byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override String Func_Name
        {
            get { return "StopTracker"; }
        }

        [Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get { return 0x05; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0x0000; }
        }


        /// <summary>
        /// The function Id alone is enough to identify this command, so no body bytes are written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Nothing is read, so the stream position is unchanged.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
