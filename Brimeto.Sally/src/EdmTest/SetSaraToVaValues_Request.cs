/*
 * Defines both sides of SetSaraToVaValues, function id 38 on interface 21. The request has no
 * payload, so its ToBinaryStream writes nothing and its ParseBinaryStream only marks it Copied.
 * The response carries a single SaraFpgaStatus, which the status object writes itself and
 * Globals.UnPack reads back. Both classes keep Id 38, which Func_Id returns, and both report the
 * same name and interface.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{

    [RequestAttribute]
    [Description("Set all register in Sara according to settings in variable area.")]
    public class SetSaraToVaValues_Request : DeviceRequest<SetSaraToVaValues_Request>
    {
        /// <summary>
        /// Must match SetSaraToVaValues_Response.Id below.
        /// </summary>
        public const byte Id = 38;
        public SetSaraToVaValues_Request() { }

        #region Request Attributes

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraToVaValues"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // Interface 21 is shared by every class in this group.
            get { return 21; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        #endregion

        #region Request Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
            
                // There are no fields to read, so parsing marks the request Copied at once.
                Parsed = ParsedStatus.Copied;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Exceeded;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Reply class, declared beside the request and repeating its id, name and interface.
    /// </summary>
    [Description("Set all register in Sara according to settings in variable area.")]
    [ResponseAttribute]
    public class SetSaraToVaValues_Response : DeviceResponse<SetSaraToVaValues_Response>
    {
        public const byte Id = 38;
        public SetSaraToVaValues_Response()
        {
            // A new SaraFpgaStatus gives Status an instance before any parse, so serializing a
            // fresh reply does not depend on the setter.
            status = new SaraFpgaStatus();
        }

        public SetSaraToVaValues_Response(SaraFpgaStatus status) { this.status = status; }

        #region Response properties
    
        private SaraFpgaStatus status;
        [Description("")]
        public SaraFpgaStatus  Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion

        #region Response Attributes

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraToVaValues"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // DefaultTimeOut is 0, as in the request.
            get { return 0; }
        }

        #endregion

        #region Response Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            { 
                // The layout of the reply is entirely that of SaraFpgaStatus.
                status.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Replaces status through out with the value read from the stream, and on success
                // the message is marked Copied.
                Globals.UnPack(reader, out status);
            
                Parsed = ParsedStatus.Copied;
            }
            catch (Exception)
            {
                // Exceeded records the failed read, and throw; keeps the original exception and
                // its stack trace.
                Parsed = ParsedStatus.Exceeded;
                throw;
            }
        }

        #endregion

    }
}
