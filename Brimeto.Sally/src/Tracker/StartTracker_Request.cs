/*
 * Builds the request that starts the tracker on interface 0x05 under function Id 0x03, carrying
 * one TMode value. ToBinaryStream writes that mode through the CalrivoSerializeRoot enum helper,
 * and ParseBinaryStream reads it back the same way before setting Parsed to OK. The StartTracker
 * response with the same Id is its reply.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Tracker
{    
    [Request]
    [Description(@"Start the tracker. The tracker enlightens the laser, starts searching for targets and sends data on RS232 to PCS.")]
    public class StartTracker_Request : DeviceRequest<StartTracker_Request>
    {
        [Browsable(false)]
        public const Byte Id = 0x03;

        private TMode trackerMode;


        public StartTracker_Request()
        {
            // When no mode is supplied, the request goes out in TMode.Normal.
            trackerMode = TMode.Normal;
        }

        public StartTracker_Request(TMode trackerMode)
        {
            this.trackerMode = trackerMode;
        }


        [Description(null)]
        public TMode TrackerMode
        {
            get
            {
                return trackerMode;
            }

            set
            {
                trackerMode = value;
            }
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


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The mode is the only payload, and both directions must use the
                // CalrivoSerializeRoot enum encoding so the bytes match.
                CalrivoSerializeRoot.WriteEnum<TMode>(trackerMode,writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // If the read throws, trackerMode keeps its previous value and Parsed is set to
                // Failed before the rethrow.
                trackerMode = (TMode)CalrivoSerializeRoot.ReadEnum<TMode>(reader);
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
