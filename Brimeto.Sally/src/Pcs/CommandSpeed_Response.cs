/*
 * Is the reply to CommandSpeed and shares its function id 0x13 and interface id 0x3, but carries
 * no fields of its own. ToBinaryStream writes nothing. ParseBinaryStream consumes nothing from the
 * reader and marks the message parsed OK.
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
    [ResponseAttribute(), Description("The command makes the instrument accelerate to the desired constant speed. Several CommandSpeed commands can be issued after each other whithout sending StopCommandSpeed. When issueing this command, PCS is busy except for CommandSpeed.")]
    public class CommandSpeed_Response 
        : DeviceResponse<CommandSpeed_Response>
    {
        /// <summary>
        /// Must stay equal to Func_Id and to the request's id, since both classes describe the same
        /// function.
        /// </summary>
        public const Byte Id						= 0x13;

        public CommandSpeed_Response()
        : base()
        {
        }


        [DefaultValue(false)]
        public override Boolean IsInternal {get{return false;}}

        [Browsable(false)]
        public override Byte Func_Id {get{return 0x13;}}

        [Browsable(false)]
        public override String Func_Name {get{return "CommandSpeed";}}

        [Browsable(false)]
        public override Byte Func_InterfaceId {get{return 0x3;}}

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; } 
        }

        /// <summary>
        /// The try block is empty, so this method adds no bytes to the stream.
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
        /// Success needs no input: any bytes the reader holds for this message stay unread, and
        /// Parsed is simply set to OK.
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
