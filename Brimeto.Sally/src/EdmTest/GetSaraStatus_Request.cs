/*
 * Defines both sides of GetSaraStatus, function id 39 on interface 21. The request has no payload
 * and serializes to nothing. The response carries one SaraFpgaStatus, which it writes through the
 * status object's own ToBinaryStream and reads back with Globals.UnPack. Each parse sets Parsed to
 * Copied on success, or to Exceeded before rethrowing if reading fails. Both classes hold Id 39,
 * which their Func_Id properties return.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{

    [RequestAttribute]
    [Description("Read settings for all registers in Sara FPGA.")]
    public class GetSaraStatus_Request : DeviceRequest<GetSaraStatus_Request>
    {
        /// <summary>
        /// Same value as GetSaraStatus_Response.Id below, so keep the two equal.
        /// </summary>
        public const byte Id = 39;
        public GetSaraStatus_Request() { }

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
            get { return "GetSaraStatus"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // Interface 21 is shared by every request and response shown in this group.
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
            
                // There is no payload, so this line is reached without touching the reader.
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
    /// Reply to GetSaraStatus_Request, declared beside it and repeating its id, name and interface.
    /// </summary>
    [Description("Read settings for all registers in Sara FPGA.")]
    [ResponseAttribute]
    public class GetSaraStatus_Response : DeviceResponse<GetSaraStatus_Response>
    {
        public const byte Id = 39;
        public GetSaraStatus_Response()
        {
            // Gives Status an instance from the start, so ToBinaryStream can run before any parse.
            status = new SaraFpgaStatus();
        }

        public GetSaraStatus_Response(SaraFpgaStatus status) { this.status = status; }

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
            get { return "GetSaraStatus"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        #endregion

        #region Response Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            { 
                // The status object produces its own bytes, so the layout lives in SaraFpgaStatus
                // rather than here.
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
                // Reads the status back in the layout SaraFpgaStatus writes and replaces the field
                // through out.
                Globals.UnPack(reader, out status);
            
                Parsed = ParsedStatus.Copied;
            }
            catch (Exception)
            {
                // Exceeded marks a failed read, and throw; keeps the original exception and its
                // stack trace.
                Parsed = ParsedStatus.Exceeded;
                throw;
            }
        }

        #endregion

    }
}
