/*
 * Models the empty acknowledgement of a SetDigitalPotentiometer request. Unlike the request, it
 * has no wiper, channel or axis fields, so its binary form is empty and parsing simply sets
 * Parsed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.TallevikTest
{
    /// <summary>
    /// Sets the adcs digital potentiometer.
    /// </summary>
    [Response]
    public class SetDigitalPotentiometer_Response: DeviceResponse<SetDigitalPotentiometer_Response>
    {
        /// <summary>
        /// The cmd identification (8 bit) for the Response SetDigitalPotentiometer_Response.
        /// </summary>
        public const byte Id = 3;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetDigitalPotentiometer_Response() { }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        /// <summary>
        /// Returns 3, matching the Id constant above and SetDigitalPotentiometer_Request, which
        /// also uses this Func_Name and interface 43.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 3; } }
        [Browsable(false)]
        public override string Func_Name { get { return "SetDigitalPotentiometer"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 43; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } } 

        /// <summary>
        /// Writes no bytes, since the class holds no state to serialize.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Ignores both the reader and count. Even a non-zero count leaves its bytes unread here.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Parsed = ParsedStatus.Parsed;
        }
    } // End class

}
