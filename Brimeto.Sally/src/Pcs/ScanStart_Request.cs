/*
 * Carries the ScanStart request, function id 0x12 on interface 0x3, whose whole body is one
 * TSyncTime giving the desired start. ToBinaryStream writes that value, and ParseBinaryStream
 * reads it back and sets the parse status. The parameterless constructor starts with a default
 * TSyncTime, so the request can be written before a time is chosen. ScanStart_Response answers
 * with its own TSyncTime under the same ids.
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
    [RequestAttribute(), Description("Starts a previously stored sequence of ScanSweeps. When compleated a ScanComplete event is sent.")]
    public class ScanStart_Request 
        : DeviceRequest<ScanStart_Request>
    {
        /// <summary>
        /// Same value as Func_Id, so the two must be edited together.
        /// </summary>
        public const Byte Id						= 0x12;
        TSyncTime desiredStartTime;

        /// <summary>
        /// /// The scanning will try to start as soon as possible after this time [100ns] (with respect to Deflection Period).
        /// </summary>
        [Description("The scanning will try to start as soon as possible after this time [100ns] (with respect to Deflection Period).")]
        public TSyncTime DesiredStartTime
        {
          get {return desiredStartTime;}
          set {desiredStartTime = value;}
        }

        public ScanStart_Request()
        : base()
        {
            // A default TSyncTime makes sure ToBinaryStream has a value to write; whatever that
            // default encodes is sent unless the property is set.
            this.desiredStartTime = new TSyncTime();
        }
        public ScanStart_Request(TSyncTime desiredStartTime)
        : base()
        {
            this.desiredStartTime = desiredStartTime;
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
        /// The desired start time is the only field, so the body holds just its encoding.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                /// DesiredStartTime TSyncTime
                this.desiredStartTime.ToBinaryStream(writer);

            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parsed becomes OK only after the time has been read without an exception.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                /// DesiredStartTime TSyncTime
                Globals.UnPack<TSyncTime>(reader,out this.desiredStartTime);

                Parsed = ParsedStatus.OK;
            }
            catch(Exception)
            {
                // A failed read leaves FailedHard set and still passes the exception on.
                Parsed = ParsedStatus.FailedHard;
                throw;
            }

        }
    }

}
