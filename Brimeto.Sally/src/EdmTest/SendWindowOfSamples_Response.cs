/*
 * Acknowledges a SendWindowOfSamples request without carrying data. ToBinaryStream writes nothing,
 * and ParseBinaryStream reads nothing before setting Parsed to RXOK. Id, Func_Id and Func_Name
 * repeat the request's values, which is how the pair is kept together. The sample data named in
 * the attribute text is not part of this message.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Description("This request takes two arguments: StartSampleIndex and StopSampleIndex\nThe request startes a sequence to comunicate with the FPGA and read out samples\nfrom one singel laser shoot in the given window between \"StartSampleIndex\" and \"StopSampleIndex\".\nWhen the MCU has read all samples it start sending the data in one or several\n\"SampleData\" events until all data are delivered to the requester. If the EDM are active with\nany measurement when this request is received it will responde BUSY.")]
    [Response]
    public class SendWindowOfSamples_Response : DeviceResponse<SendWindowOfSamples_Response>
    {
        /// <summary>
        /// Must equal SendWindowOfSamples_Request.Id and the Func_Id literal below; these are
        /// separate literals that must be edited together.
        /// </summary>
        public const byte Id = 0x8B;

        public SendWindowOfSamples_Response()
        {
        }

        #region Properties
        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        public override Byte Func_Id
        {
            get
            {
                return 0x8B;
            }
        }
        [Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "SendWindowOfSamples";
            }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get
            {
                return 0x15;
            }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }
        #endregion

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

        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.RXOK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
