using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    /// Set two signal levels the FPGA use to seperate a pulse from the noise.
    /// The "High" value is not used in the FPGA for the moment (TBD). But the argument must be set
    /// to a value above "Low" and and below 1024. (Low - High - 1024).
    /// The FPGA will not use samples below "Low" in the distance calculation.
    /// Atleat three sample in a row must be above "Low" for the FPGA to accept data as pulse.
    /// </summary>
    [Request()] 
    [Description(@"Set two signal levels the FPGA use to seperate a pulse from the noise.
The ""High"" value is not used in the FPGA for the moment (TBD). But the argument must be set
to a value above ""Low"" and and below 1024. (Low - High - 1024).
The FPGA will not use samples below ""Low"" in the distance calculation.
Atleat three sample in a row must be above ""Low"" for the FPGA to accept data as pulse.")]
    public class FpgaPulseNoiseLevelsSet_Request : DeviceRequest<FpgaPulseNoiseLevelsSet_Request>
    {
        /// <summary>
        /// Setting uses Id 0x2e. The order rule Low &lt; High &lt; 1024 is not checked here, so
        /// check it before sending.
        /// </summary>
        public const byte Id = 0x2e;

        /// <summary>
        /// These are unsigned here but signed in the read reply. Values above 32767 will not read
        /// back the same.
        /// </summary>
        private TU16 high;
        private TU16 low;

        public FpgaPulseNoiseLevelsSet_Request()
        {
            this.high = new TU16();
            // Both levels default to 0. That breaks the required Low < High ordering unless the
            // caller sets them.
            this.low = new TU16();
        }

        public FpgaPulseNoiseLevelsSet_Request(TU16 high, TU16 low)
        {
            this.high = high;
            this.low = low;
        }

        [Description("Not use for the moment (TBD).")]
        public TU16 High {
            get { return this.high; }
            set { this.high = value; }
        }

        /// <summary>
        /// Example of valid values: Low 200 with High 500 passes, since 200 &lt; 500 &lt; 1024.
        /// </summary>
        [Description(@"Must be set below ""High""")]
        public TU16 Low {
            get { return this.low; }
            set { this.low = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x2e; } }

        [Browsable(false)]
        public override string Func_Name { get { return "FpgaPulseNoiseLevelsSet"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2c; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order is High then Low, the same layout as the read reply, so the levels
                // read back in matching positions.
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
                // Unpacking must stay in this order to match ToBinaryStream.
                Globals.UnPack(reader, out this.high);
                Globals.UnPack(reader, out this.low);


                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // A failure after High is read leaves High updated and Low stale.
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }
    }
}
