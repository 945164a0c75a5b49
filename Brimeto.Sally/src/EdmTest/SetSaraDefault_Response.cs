/*
 * Holds the reply to SetSaraDefault: one SaraFpgaStatus, which serializes itself in ToBinaryStream
 * and is replaced through Globals.UnPack in ParseBinaryStream. Its shape matches the
 * GetSaraStatus, DoSaraReset and SetSaraToVaValues replies, which also carry a single
 * SaraFpgaStatus. Only id 42 and the name set it apart.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{

    [Description("Set reset values to Sara FPGA")]
    [ResponseAttribute]
    public class SetSaraDefault_Response : DeviceResponse<SetSaraDefault_Response>
    {
        public const byte Id = 42;
        public SetSaraDefault_Response()
        {
            // Status gets an instance at construction, so ToBinaryStream has an object to call
            // before any parse.
            status = new SaraFpgaStatus();
        }

        public SetSaraDefault_Response(SaraFpgaStatus status) { this.status = status; }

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
            get { return "SetSaraDefault"; }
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
                // All bytes of the reply come from SaraFpgaStatus, and this class adds none of its
                // own.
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
                // Overwrites status through out.
                Globals.UnPack(reader, out status);
            
                Parsed = ParsedStatus.Copied;
            }
            catch (Exception)
            {
                // On failure, Exceeded is set before the exception is rethrown.
                Parsed = ParsedStatus.Exceeded;
                throw;
            }
        }

        #endregion

    }
}
