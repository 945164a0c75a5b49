/*
 * Models the payload-free reply to a Set5VPowerSupply request. Writing produces no bytes and
 * parsing consumes none, and its function id, name and interface id repeat those of
 * Set5VPowerSupply_Request.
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
    [Description("Set the power supply on or off.")]
    [Response]
    public class Set5VPowerSupply_Response: DeviceResponse<Set5VPowerSupply_Response>
    {
        /// <summary>
        /// The cmd identification (8 bit) for the Response Set5VPowerSupply_Response.
        /// </summary>
        public const byte Id = 1;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Set5VPowerSupply_Response() { }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        /// <summary>
        /// Returns 1, the same value as the Id constant above and as Set5VPowerSupply_Request's
        /// Func_Id. The two places must be changed together.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 1; } }
        [Browsable(false)]
        public override string Func_Name { get { return "Set5VPowerSupply"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 43; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } } 

        /// <summary>
        /// Left empty because the reply has no fields, so the serialized body is zero bytes long.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Marks success without reading anything from the reader, whatever count holds.
            Parsed = ParsedStatus.Parsed;
        }
    } // End class

}
