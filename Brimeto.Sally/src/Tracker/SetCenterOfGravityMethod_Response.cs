/*
 * Serves as the empty reply to the SetCenterOfGravityMethod request and shares its Id 0x07 and
 * Func_Name so the two can be matched. It writes no bytes, and parsing reads none and only marks
 * the object as OK.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Tracker
{   
    [Response]
    [Description(@"Set parameters for center of gravity calculation")]
    public class SetCenterOfGravityMethod_Response : DeviceResponse<SetCenterOfGravityMethod_Response>
    {
        [Browsable(false)]
        public const Byte Id = 0x07;

        public SetCenterOfGravityMethod_Response()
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
            get { return "SetCenterOfGravityMethod"; }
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
        /// The reply has no payload, so nothing is written.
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
                // No bytes are consumed, so the reader position is left where the caller put it.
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
