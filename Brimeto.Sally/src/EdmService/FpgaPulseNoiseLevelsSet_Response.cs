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
    [Response()] 
    [Description(@"Set two signal levels the FPGA use to seperate a pulse from the noise.
The ""High"" value is not used in the FPGA for the moment (TBD). But the argument must be set
to a value above ""Low"" and and below 1024. (Low - High - 1024).
The FPGA will not use samples below ""Low"" in the distance calculation.
Atleat three sample in a row must be above ""Low"" for the FPGA to accept data as pulse.")]
    public class FpgaPulseNoiseLevelsSet_Response : DeviceResponse<FpgaPulseNoiseLevelsSet_Response>
    {
        /// <summary>
        /// Acknowledgement only. There are no fields, and it shares Id 0x2e with the set request.
        /// </summary>
        public const byte Id = 0x2e;

        public FpgaPulseNoiseLevelsSet_Response()
        {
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
            // The empty try is deliberate. The acknowledgement carries no payload bytes.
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

                // Always reports OK, because there is nothing to decode.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }
    }
}
