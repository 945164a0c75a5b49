/*
 * Is the ScanStoreSweeps reply, function id 0x10 on interface 0x3, and it has no payload.
 * ToBinaryStream writes nothing. ParseBinaryStream reads nothing and reports success.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;
using Brimeto.Core.Args;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.Pcs
{
    /// <summary>
    /// C# version of the xml interface
    /// </summary>
    [ResponseAttribute(), Description("A request to store an array of ScanSweep for later usage (through ScanStart). When this command has been sent, the PCS is busy scanning and positioning commands doesn't work. A StopScanStart is used the stop the busy state and removes or stored bands.")]
    public class ScanStoreSweeps_Response 
        : DeviceResponse<ScanStoreSweeps_Response>
    {
        /// <summary>
        /// Must equal Func_Id and the id of ScanStoreSweeps_Request.
        /// </summary>
        public const Byte Id						= 0x10;

        public ScanStoreSweeps_Response()
        : base()
        {
        }


        [DefaultValue(false)]
        public override Boolean IsInternal {get{return false;}}

        [Browsable(false)]
        public override Byte Func_Id {get{return 0x10;}}

        [Browsable(false)]
        public override String Func_Name {get{return "ScanStoreSweeps";}}

        [Browsable(false)]
        public override Byte Func_InterfaceId {get{return 0x3;}}

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; } 
        }

        /// <summary>
        /// The empty body means the stored sweeps are not echoed back in this reply.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// No bytes are taken from the reader, and Parsed is set to OK without any check.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.FailedHard;
                throw;
            }

        }
    }

}
