/*
 * Holds the reply to DoSaraReset, which is a single SaraFpgaStatus written to and read from the
 * binary stream. The default constructor gives the field an instance. ToBinaryStream hands the
 * bytes over to that status object, and ParseBinaryStream replaces the field through
 * Globals.UnPack before marking the message Copied. Its identity properties mirror the request:
 * function id 43 on interface 21.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{

    [Description("Do a reset pulse to Sara Fpga")]
    [ResponseAttribute]
    public class DoSaraReset_Response : DeviceResponse<DoSaraReset_Response>
    {
        public const byte Id = 43;
        public DoSaraReset_Response()
        {
            // Gives Status a value before any parse, so a newly built response can be serialized
            // straight away.
            status = new SaraFpgaStatus();
        }

        public DoSaraReset_Response(SaraFpgaStatus status) { this.status = status; }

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
            get { return "DoSaraReset"; }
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
                // UnPack writes straight into the field through out, replacing whatever the
                // constructor or setter put there.
                Globals.UnPack(reader, out status);
            
                Parsed = ParsedStatus.Copied;
            }
            catch (Exception)
            {
                // A failure while unpacking marks the message Exceeded, then throw; passes the
                // original exception on with its stack trace.
                Parsed = ParsedStatus.Exceeded;
                throw;
            }
        }

        #endregion

    }
}
