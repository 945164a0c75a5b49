/*
 * Is the SwitchFace reply, function id 0x1 on interface 0x3, with an empty body and the same
 * DefaultTimeOut of 3 as the request. Writing adds no bytes, and parsing reads none before
 * reporting success.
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
    [ResponseAttribute(), Description("The instrument performes a switch face move. A PositionToAngleComplete event is sent out when completed.")]
    public class SwitchFace_Response 
        : DeviceResponse<SwitchFace_Response>
    {
        /// <summary>
        /// Must match Func_Id and the id of SwitchFace_Request.
        /// </summary>
        public const Byte Id						= 0x1;

        public SwitchFace_Response()
        : base()
        {
        }


        [DefaultValue(false)]
        public override Boolean IsInternal {get{return false;}}

        [Browsable(false)]
        public override Byte Func_Id {get{return 0x1;}}

        [Browsable(false)]
        public override String Func_Name {get{return "SwitchFace";}}

        [Browsable(false)]
        public override Byte Func_InterfaceId {get{return 0x3;}}

        /// <summary>
        /// Matches the request's value of 3 rather than the 0 used by the other replies here.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)3; } 
        }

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
        /// No bytes are read from the stream, and Parsed is set to OK directly.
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
