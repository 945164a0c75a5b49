/*
 * Builds the request that asks the device to read a window of samples from one laser shot, given
 * by a start and a stop sample index. Both indices are TU32 fields written start first, then stop.
 * ParseBinaryStream unpacks them in that same order before marking the message RXOK. The response
 * class shown has no payload; per the description, the samples arrive in separate SampleData
 * events. The 1 to 74900 range, and the rule that start must not exceed stop, appear only in the
 * property descriptions and are not checked in this class.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Description("This request takes two arguments: StartSampleIndex and StopSampleIndex\nThe request startes a sequence to comunicate with the FPGA and read out samples\nfrom one singel laser shoot in the given window between \"StartSampleIndex\" and \"StopSampleIndex\".\nWhen the MCU has read all samples it start sending the data in one or several\n\"SampleData\" events until all data are delivered to the requester. If the EDM are active with\nany measurement when this request is received it will responde BUSY."), Request]
    public class SendWindowOfSamples_Request : DeviceRequest<SendWindowOfSamples_Request>
    {
        public const byte Id = 0x8B;
        /// <summary>
        /// Example: StartSampleIndex 100 and StopSampleIndex 200 are sent as the TU32 for 100
        /// followed directly by the TU32 for 200, with nothing written between them.
        /// </summary>
        private TU32 startSampleIndex;
        private TU32 stopSampleIndex;

        public SendWindowOfSamples_Request()
        {
            // Both indices start as new TU32 values, so a default-constructed request holds values
            // before it is serialized.
            this.startSampleIndex = new TU32();
            this.stopSampleIndex = new TU32();
        }

        public SendWindowOfSamples_Request(TU32 startSampleIndex, TU32 stopSampleIndex)
        {
            this.startSampleIndex = startSampleIndex;
            this.stopSampleIndex = stopSampleIndex;
        }

        #region Properties
        [Description("A value between 1 and 74900. Must be less or equal to \"StopSampleIndex\".")]
        public TU32 StartSampleIndex
        {
            get
            {
                return this.startSampleIndex;
            }
            set
            {
                this.startSampleIndex = value;
            }
        }

        [Description("A value between 1 and 74900. Must be greater or equal to \"StartSampleIndex\".")]
        public TU32 StopSampleIndex
        {
            get
            {
                return this.stopSampleIndex;
            }
            set
            {
                this.stopSampleIndex = value;
            }
        }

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
                // Start is written before stop; the parser below relies on this order to assign
                // each value to the right field.
                this.startSampleIndex.ToBinaryStream(writer);
                this.stopSampleIndex.ToBinaryStream(writer);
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
                Globals.UnPack<TU32>(reader, out this.startSampleIndex);
                // If this read throws, startSampleIndex already holds the newly read value while
                // stopSampleIndex is unchanged, and the catch marks the message Failed.
                Globals.UnPack<TU32>(reader, out this.stopSampleIndex);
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
