/*
 * Serves as the empty reply to the StartTracker request and shares its Id 0x03 and Func_Name so
 * the two can be paired. It has no fields, so serialization writes no bytes and parsing consumes
 * none before setting Parsed to OK.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Tracker
{   
    [Response]
    [Description(@"Start the tracker. The tracker enlightens the laser, starts searching for targets and sends data on RS232 to PCS.")]
    public class StartTracker_Response : DeviceResponse<StartTracker_Response>
    {
        [Browsable(false)]
        public const Byte Id = 0x03;

        public StartTracker_Response()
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
            get { return "StartTracker"; }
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
        /// There is no payload for this reply.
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
                // The reader is left untouched, and only the status is updated.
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
