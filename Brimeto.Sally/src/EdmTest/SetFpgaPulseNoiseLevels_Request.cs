/*
 * Builds the obsolete request that sends two pulse noise levels, High and Low, to the device. Both
 * are TU16 values written high first and low second, and ParseBinaryStream unpacks them in the
 * same order. This layout matches ReadFpgaPulseNoiseLevels_Response. Parsed becomes RXOK when both
 * values are read, and Failed if either read throws. The bound of Low below High below 1024 is
 * stated only in the descriptions; this class stores and sends the values without checking them.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Description("Set two signal levels the FPGA use to seperate a pulse from the noise.\nThe \"High\" value is not used in the FPGA for the moment (TBD). But the argument must be set\nto a value above \"Low\" and and below 1024. (Low - High - 1024).\nThe FPGA will not use samples below \"Low\" in the distance calculation.\nAtleat three sample in a row must be above \"Low\" for the FPGA to accept data as pulse.")]
    [Obsolete(), Request]
    public class SetFpgaPulseNoiseLevels_Request : DeviceRequest<SetFpgaPulseNoiseLevels_Request>
    {
        public const byte Id = 0x86;
        /// <summary>
        /// Example: High 800 and Low 200 satisfy the described rule 200 &lt; 800 &lt; 1024 and are
        /// written as the TU16 for 800 followed by the TU16 for 200.
        /// </summary>
        private TU16 high;
        private TU16 low;

        public SetFpgaPulseNoiseLevels_Request()
        {
            this.high = new TU16();
            this.low = new TU16();
        }

        /// <summary>
        /// Parameter order is high then low, which is also the wire order.
        /// </summary>
        public SetFpgaPulseNoiseLevels_Request(TU16 high, TU16 low)
        {
            this.high = high;
            this.low = low;
        }

        #region Properties
        [Description("Not use for the moment (TBD).\nBut must be set above \"Low\" and below 1024.\n(Low less the High less then 1024).")]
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
                return 0x86;
            }
        }
        [Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "SetFpgaPulseNoiseLevels";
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
                // If this read fails, high already holds the newly read value and low still holds
                // the old one when Parsed is set to Failed.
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
