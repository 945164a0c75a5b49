/*
 * Defines the response to function 0x17 on interface 0x15, a reply with no payload that only
 * confirms the SRX FPGA block width was set.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Brimeto.Types.Response]
    public class SetSrxFpgaGwBlockWidth_Response : DeviceResponse<SetSrxFpgaGwBlockWidth_Response>
    {
        /// <summary>
        /// Must stay distinct from the 0x18 read-back query and equal to Func_Id below.
        /// </summary>
        public const byte Id = 0x17;
        
        public SetSrxFpgaGwBlockWidth_Response()
        {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x17;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSrxFpgaGwBlockWidth";}
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x15;}
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0x00;}
        }
        
        /// <summary>
        /// The reply body is empty, so nothing is written.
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
        /// No bytes are read; the acknowledgement is always marked Complete once parsing is called.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
