/*
 * Is the SetAngleOutput reply, function id 0xE on interface 0x3, with an empty body. Writing adds
 * no bytes and parsing reads none, so it only signals that the request was answered.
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
    [ResponseAttribute(), Description("Start output of angles via AngleoOutput Event. Ends output with function request StopAngleOutput.")]
    public class SetAngleOutput_Response 
        : DeviceResponse<SetAngleOutput_Response>
    {
        /// <summary>
        /// Must match Func_Id and the id of SetAngleOutput_Request.
        /// </summary>
        public const Byte Id						= 0xE;

        public SetAngleOutput_Response()
        : base()
        {
        }


        [DefaultValue(false)]
        public override Boolean IsInternal {get{return false;}}

        [Browsable(false)]
        public override Byte Func_Id {get{return 0xE;}}

        [Browsable(false)]
        public override String Func_Name {get{return "SetAngleOutput";}}

        [Browsable(false)]
        public override Byte Func_InterfaceId {get{return 0x3;}}

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; } 
        }

        /// <summary>
        /// No fields, so nothing is written here.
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
        /// The reader is not touched; the status is set to OK at once.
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
