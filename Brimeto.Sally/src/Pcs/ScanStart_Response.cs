/*
 * Is the ScanStart reply, with function id 0x12 on interface 0x3, and unlike most replies here it
 * carries a payload: one TSyncTime holding the start time. ToBinaryStream writes it and
 * ParseBinaryStream reads it back, so the two methods define a body of exactly one TSyncTime. The
 * parameterless constructor creates a default time for the parser or a caller to overwrite. The
 * two-argument constructor stores the given value.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;
using Brimeto.Core.Args;
using Brimeto.Core.CommonTypes;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.Pcs
{
    /// <summary>
    /// C# version of the xml interface
    /// </summary>
    [ResponseAttribute(), Description("Starts a previously stored sequence of ScanSweeps. When compleated a ScanComplete event is sent.")]
    public class ScanStart_Response 
        : DeviceResponse<ScanStart_Response>
    {
        /// <summary>
        /// Must match Func_Id and the id of ScanStart_Request.
        /// </summary>
        public const Byte Id						= 0x12;
        TSyncTime startTime;

        /// <summary>
        /// ///The actual StartTime (Desired + adjustment for prisma) of the first sweep, this is sent to EDM to synch measurments
        /// </summary>
        [Description("The actual StartTime (Desired + adjustment for prisma) of the first sweep, this is sent to EDM to synch measurments")]
        public TSyncTime StartTime
        {
          get {return startTime;}
          set {startTime = value;}
        }

        public ScanStart_Response()
        : base()
        {
            // The field is never left unset, so writing a freshly built response still succeeds
            // with the default time.
            this.startTime = new TSyncTime();
        }
        public ScanStart_Response(TSyncTime startTime)
        : base()
        {
            this.startTime = startTime;
        }


        [DefaultValue(false)]
        public override Boolean IsInternal {get{return false;}}

        [Browsable(false)]
        public override Byte Func_Id {get{return 0x12;}}

        [Browsable(false)]
        public override String Func_Name {get{return "ScanStart";}}

        [Browsable(false)]
        public override Byte Func_InterfaceId {get{return 0x3;}}

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; } 
        }

        /// <summary>
        /// The start time is the only thing written, and ParseBinaryStream expects exactly this
        /// layout.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                /// StartTime TSyncTime
                this.startTime.ToBinaryStream(writer);

            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The field is replaced from the reader before the status is set, so a caller that sees OK
        /// also sees the start time that was read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                /// StartTime TSyncTime
                Globals.UnPack<TSyncTime>(reader,out this.startTime);

                Parsed = ParsedStatus.OK;
            }
            catch(Exception)
            {
                // If the time cannot be read the status is FailedHard, and the previous field
                // value is not guaranteed to be meaningful.
                Parsed = ParsedStatus.FailedHard;
                throw;
            }

        }
    }

}
