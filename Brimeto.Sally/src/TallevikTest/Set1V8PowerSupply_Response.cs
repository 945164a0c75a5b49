/*
 * Models the empty reply to a Set1V8PowerSupply request. It has no fields, so serializing writes
 * nothing and parsing only marks the object as parsed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.TallevikTest
{
    /// <summary>
    /// Set the power supply on or off.
    /// </summary>
    [Response]
    [Description("Set the power supply on or off.")]
    public class Set1V8PowerSupply_Response: DeviceResponse<Set1V8PowerSupply_Response>
    {
        /// <summary>
        /// The cmd identification (8 bit) for the Response Set1V8PowerSupply_Response.
        /// </summary>
        public const byte Id = 2;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Set1V8PowerSupply_Response() { }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        /// <summary>
        /// Returns 2, which matches the Id constant above and the Func_Id of
        /// Set1V8PowerSupply_Request, whose name and interface id 43 this class also repeats.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 2; } }
        [Browsable(false)]
        public override string Func_Name { get { return "Set1V8PowerSupply"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 43; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } } 

        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads no bytes and ignores count, so the reader's position is unchanged. The only effect
        /// is setting Parsed, which also means this can never report ParseError.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Parsed = ParsedStatus.Parsed;
        }
    } // End class

}
