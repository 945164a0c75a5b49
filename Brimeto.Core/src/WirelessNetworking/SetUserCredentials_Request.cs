/*
 * Builds the wireless-networking request, function id 2, that carries a name and a password as
 * wide strings. ToBinaryStream writes the name and then the password, and ParseBinaryStream reads
 * them in that same order. Swapping the order on one side only would put each value into the other
 * field without raising any error.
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
    [Request]
    [Description("Sets the user credentials to use when connecting to the a network with enterprise authentication.")]
    [Obsolete]
    public class SetUserCredentials_Request : DeviceRequest<SetUserCredentials_Request>
    {
        public const byte Id = 2;

        TStringW name;
        TStringW password;

        /// <summary>
        /// Both strings start default-constructed, so an instance built this way can be serialized
        /// without null checks.
        /// </summary>
        public SetUserCredentials_Request() : base() 
        {
            this.name = new TStringW();
            this.password = new TStringW();
        }

        /// <summary>
        /// Arguments are stored as given. A null one shows up as a NullReferenceException when
        /// ToBinaryStream calls its method.
        /// </summary>
        public SetUserCredentials_Request(TStringW name, TStringW password) : base() 
        {
            this.name = name;
            this.password = password;
        }

        [Description("")]
        public TStringW Name { get { return this.name; } set { name = value; } }
        [Description("")]
        public TStringW Password { get { return this.password; } set { password = value; } }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "SetUserCredentials"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return (byte)Core.InterfaceId.WirelessNetworking; } }
        /// <summary>
        /// Same timeout value as InstallCertificate_Request; a fresh TU16 is created on each
        /// access.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return new TU16(2); } }


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.name.ToBinaryStream(writer);
                this.password.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parsed becomes OK only after both strings are read. If reading the password throws, name
        /// already holds its new value and Parsed is INVALID.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {

                Globals.UnPack<TStringW>(reader, out this.name);
                Globals.UnPack<TStringW>(reader, out this.password);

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
