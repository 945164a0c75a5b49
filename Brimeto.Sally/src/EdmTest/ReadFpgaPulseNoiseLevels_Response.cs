/*
 * Carries the two pulse noise levels, High and then Low, returned by the device for the obsolete
 * read request. ToBinaryStream writes high before low, and ParseBinaryStream unpacks them in the
 * same order. Swapping the order on only one side would exchange the two values without raising
 * any error. The ranges in the descriptions are not enforced here; the constructors, setters and
 * parser store values as given or received.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Description("Read the values \"High\" and \"Low\" for pulse noise levels.\nThe \"High\" value is not used in the FPGA for the moment (TBD). But the value must be set\nto a value above \"Low\" and and below 1024. (Low - High - 1024).\nThe FPGA will not use samples below \"Low\" in the distance calculation.\nAtleat three sample in a row must be above \"Low\" for the FPGA to accept data as pulse.")]
    [Obsolete(), Response]
    public class ReadFpgaPulseNoiseLevels_Response : DeviceResponse<ReadFpgaPulseNoiseLevels_Response>
    {
        public const byte Id = 0x87;
        /// <summary>
        /// Field order matches the wire order used by both stream methods: high first, then low.
        /// </summary>
        private TU16 high;
        private TU16 low;

        public ReadFpgaPulseNoiseLevels_Response()
        {
            this.high = new TU16();
            this.low = new TU16();
        }

        /// <summary>
        /// Takes high before low, the same order as the wire format.
        /// </summary>
        public ReadFpgaPulseNoiseLevels_Response(TU16 high, TU16 low)
        {
            this.high = high;
            this.low = low;
        }

        #region Properties
        [Description("Not use for the moment (TBD).\nBut must be set above \"Low\" and below 1024.\n(Low - High - 1024).")]
        public TU16 High
        {
            get
            {
                return this.high;
            }
            set
            {
                this.high = value;
            }
        }

        [Description("Must be set below \"High\"\n(Low - High - 1024).")]
        public TU16 Low
        {
            get
            {
                return this.low;
            }
            set
            {
                this.low = value;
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
                return 0x87;
            }
        }
        [Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "ReadFpgaPulseNoiseLevels";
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
                this.high.ToBinaryStream(writer);
                this.low.ToBinaryStream(writer);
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
                Globals.UnPack<TU16>(reader, out this.high);
                // If this second UnPack throws, high has already been replaced by the value read
                // above while low keeps its old value, and Parsed is then set to Failed.
                Globals.UnPack<TU16>(reader, out this.low);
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
