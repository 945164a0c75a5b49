/*
 * Defines the reply to SetReferencePulseTimeout, function id 45 on interface 21, which carries no
 * data. ToBinaryStream writes nothing and ParseBinaryStream reads nothing. Beyond its identity the
 * reply holds no fields, and the timeout value travels only in the request.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{

    [Description("Set reference time out for Dafne FPGA. Unit is samples, but the resolution is for the moment one \"Chunk\", 20 samples.\nThe time out sets the maximum number of samples allowed to pass after laser trigg before Dafne defines the reference\npulse as missing.")]
    [ResponseAttribute]
    public class SetReferencePulseTimeout_Response : DeviceResponse<SetReferencePulseTimeout_Response>
    {
        /// <summary>
        /// Matches SetReferencePulseTimeout_Request.Id, and Func_Id returns it.
        /// </summary>
        public const byte Id = 45;
        public SetReferencePulseTimeout_Response() { }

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
            get { return "SetReferencePulseTimeout"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // Uses interface 21, like the request and the other classes in this group.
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
            
                // With no fields, parsing cannot run out of data here and simply marks the reply
                // Copied.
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
}
