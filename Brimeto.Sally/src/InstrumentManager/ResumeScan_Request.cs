/*
 * Describes a parameterless request, marked obsolete, that resumes a suspended scan under function
 * 16 on interface 14. It carries no fields, so the stream methods move no data and the parse step
 * only updates the parsed status.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    [System.ComponentModel.Description(@"Resume the current suspended scan. This request has been repllaced with ResumeScanV2.")]
    [System.Obsolete]
    [Request()]
    public class ResumeScan_Request : DeviceRequest<ResumeScan_Request>
    {
        
        /// <summary>
        /// Kept equal to Func_Id and to ResumeScan_Response.Id.
        /// </summary>
        public const byte Id = 16;
        
        public ResumeScan_Request()
        {}


        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
			get
			{
                return false;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
			get
			{
                return 16;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
			get
			{
                return "ResumeScan";
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
			get
			{
                return 14;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
			get
			{
                return 0;
			}
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // No payload is written, because the identifiers alone select the call.
            try
            {
            }
            catch (Exception e) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Nothing is read from the stream, so the reader position does not move.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception )
            {
                // Marks the failure and rethrows it to the caller.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
