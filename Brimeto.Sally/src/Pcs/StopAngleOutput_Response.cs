/*
 * Is the StopAngleOutput reply, function id 0xF on interface 0x3, and it has an empty body.
 * ToBinaryStream writes nothing. ParseBinaryStream reads nothing and sets the status to OK.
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
    [ResponseAttribute(), Description("Stop output of AngleOutput Event. Earlier started with SetAngleOutput request.")]
    public class StopAngleOutput_Response 
        : DeviceResponse<StopAngleOutput_Response>
    {
        /// <summary>
        /// Kept equal to Func_Id and to the request's id.
        /// </summary>
        public const Byte Id						= 0xF;

        public StopAngleOutput_Response()
        : base()
        {
        }


        [DefaultValue(false)]
        public override Boolean IsInternal {get{return false;}}

        [Browsable(false)]
        public override Byte Func_Id {get{return 0xF;}}

        [Browsable(false)]
        public override String Func_Name {get{return "StopAngleOutput";}}

        [Browsable(false)]
        public override Byte Func_InterfaceId {get{return 0x3;}}

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; } 
        }

        /// <summary>
        /// No payload, so no bytes are added here.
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
        /// Any bytes present for this reply stay in the reader, and Parsed is set to OK directly.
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
