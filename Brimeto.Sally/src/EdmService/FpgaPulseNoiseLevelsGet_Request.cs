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
    [Request()] 
    [Description(@"Read the values ""High"" and ""Low"" for pulse noise levels.
The ""High"" value is not used in the FPGA for the moment (TBD). But the value must be set
to a value above ""Low"" and and below 1024. (Low - High - 1024).
The FPGA will not use samples below ""Low"" in the distance calculation.
Atleat three sample in a row must be above ""Low"" for the FPGA to accept data as pulse.")]
    public class FpgaPulseNoiseLevelsGet_Request : DeviceRequest<FpgaPulseNoiseLevelsGet_Request>
    {
        /// <summary>
        /// Reading the noise levels needs no arguments. The levels arrive in the reply with the
        /// same Id, 0x2d.
        /// </summary>
        public const byte Id = 0x2d;

        public FpgaPulseNoiseLevelsGet_Request()
        {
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

        /// <summary>
        /// A timeout of 0 is passed on as the base class's default. The meaning of 0 is decided
        /// outside this class.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The empty try is deliberate. This request writes no payload bytes, so the frame
            // carries only its header.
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

                // With no payload fields, parsing always succeeds. Nothing is read from the reader
                // and count is ignored.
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
