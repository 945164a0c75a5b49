/*
 * Serves as the empty reply to the SetFalseTargetRejection request and is paired with it through
 * the shared Id 0x06 and Func_Name. It has no fields, so serialization writes nothing and parsing
 * reads nothing before it marks itself OK.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Tracker
{   
    [Description(@"Set parameters for false target rejection algorithm")]
    [Response]
    public class SetFalseTargetRejection_Response : DeviceResponse<SetFalseTargetRejection_Response>
    {
        [Browsable(false)]
        public const Byte Id = 0x06;

        public SetFalseTargetRejection_Response()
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
            get { return "SetFalseTargetRejection"; }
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
        /// There is no payload to write for this reply.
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
                // The reader is not touched, so any bytes after this message are left for the
                // caller.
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
