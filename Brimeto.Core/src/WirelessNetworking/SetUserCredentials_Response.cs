/*
 * Defines the reply to the SetUserCredentials request. It has the same function id 2, function
 * name and wireless-networking interface id as the request class, but it carries no payload.
 */
namespace Brimeto.Core.WirelessNetworking
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Sets the user credentials to use when connecting to the a network with enterprise authentication.
    /// </summary>
    [Response]
    [Description("Sets the user credentials to use when connecting to the a network with enterprise authentication.")]
    [Obsolete]
    public class SetUserCredentials_Response : DeviceResponse<SetUserCredentials_Response>
    {
        public const byte Id = 2;

        public SetUserCredentials_Response() : base() { }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "SetUserCredentials"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return (byte)Core.InterfaceId.WirelessNetworking; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return new TU16(2); } }


        /// <summary>
        /// Writes nothing: the response has no fields, so its encoded body is zero bytes long.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Consumes no bytes from reader and sets Parsed to OK directly, since there are no fields
        /// to fill.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.INVALID;
                throw;
            }
        }

    }
}
