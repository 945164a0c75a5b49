/*
 * Is the reply to PositionToAngle, with the same function id 0xD and interface id 0x3, and it has
 * an empty body. Writing adds no bytes. Parsing reads nothing and only sets the status to OK.
 */
using System;
using System.Linq;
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
    [ResponseAttribute(), Description("Moves the instrument from the current angle to the desired angle. The instrument halts at the desired angle and the positioning is compleated. A PositionToAngleComplete event is sent after completion.")]
    public class PositionToAngle_Response 
        : DeviceResponse<PositionToAngle_Response>
    {
        /// <summary>
        /// Kept equal to Func_Id and to the id of PositionToAngle_Request.
        /// </summary>
        public const Byte Id						= 0xD;

        public PositionToAngle_Response()
        : base()
        {
        }


        [DefaultValue(false)]
        public override Boolean IsInternal {get{return false;}}

        [Browsable(false)]
        public override Byte Func_Id {get{return 0xD;}}

        [Browsable(false)]
        public override String Func_Name {get{return "PositionToAngle";}}

        [Browsable(false)]
        public override Byte Func_InterfaceId {get{return 0x3;}}

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; } 
        }

        /// <summary>
        /// Nothing is written, so this reply's own payload is zero bytes long.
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
        /// The reader is not advanced; Parsed goes straight to OK whatever the stream holds.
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
