using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    /// Read the values "High" and "Low" for pulse noise levels.
    /// The "High" value is not used in the FPGA for the moment (TBD). But the value must be set
    /// to a value above "Low" and and below 1024. (Low - High - 1024).
    /// The FPGA will not use samples below "Low" in the distance calculation.
    /// Atleat three sample in a row must be above "Low" for the FPGA to accept data as pulse.
    /// </summary>
    [Response()] 
    [Description(@"Read the values ""High"" and ""Low"" for pulse noise levels.
The ""High"" value is not used in the FPGA for the moment (TBD). But the value must be set
to a value above ""Low"" and and below 1024. (Low - High - 1024).
The FPGA will not use samples below ""Low"" in the distance calculation.
Atleat three sample in a row must be above ""Low"" for the FPGA to accept data as pulse.")]
    public class FpgaPulseNoiseLevelsGet_Response : DeviceResponse<FpgaPulseNoiseLevelsGet_Response>
    {
        /// <summary>
        /// The reply reuses the request's Id. High and Low follow in that order.
        /// </summary>
        public const byte Id = 0x2d;

        /// <summary>
        /// These are signed 16-bit values here, but the set request uses unsigned TU16. A Low above
        /// 32767 written by a set would come back negative.
        /// </summary>
        private TS16 high;
        private TS16 low;

        public FpgaPulseNoiseLevelsGet_Response()
        {
            this.high = new TS16();
            this.low = new TS16();
        }

        public FpgaPulseNoiseLevelsGet_Response(TS16 high, TS16 low)
        {
            this.high = high;
            this.low = low;
        }

        /// <summary>
        /// Only the ordering Low &lt; High &lt; 1024 matters to the firmware. The value itself is
        /// not otherwise used.
        /// </summary>
        [Description("Not use for the moment (TBD).")]
        public TS16 High {
            get { return this.high; }
            set { this.high = value; }
        }

        [Description(@"Must be set below ""High""
(Low - High - 1024).")]
        public TS16 Low {
            get { return this.low; }
            set { this.low = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x2d; } }

        [Browsable(false)]
        public override string Func_Name { get { return "FpgaPulseNoiseLevelsGet"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2c; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The wire order is High then Low. It must match the parse and the set request's
                // layout.
                this.high.ToBinaryStream(writer);
                this.low.ToBinaryStream(writer);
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
                // The read order mirrors the write order. Swapping these two lines would silently
                // exchange the two levels.
                Globals.UnPack(reader, out this.high);
                Globals.UnPack(reader, out this.low);


                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // An exception can occur after High is read, which leaves High updated and Low
                // stale.
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }
    }
}
