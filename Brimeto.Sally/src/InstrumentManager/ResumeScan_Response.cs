/*
 * Represents the empty reply to the obsolete resume-scan call, function 16 on interface 14. It has
 * no fields, so writing produces no bytes and parsing only sets the status to Parsed.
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
    [Response()]
    public class ResumeScan_Response : DeviceResponse<ResumeScan_Response>
    {
        
        /// <summary>
        /// Equal to Func_Id and to the Id of the request.
        /// </summary>
        public const byte Id = 16;
        
        public ResumeScan_Response()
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
                // Zero, the same value the request uses.
                return 0;
			}
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The reply carries no data, so nothing is written.
            try
            {
            }
            catch (Exception e) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Success is recorded without reading, since the reply has no fields.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception )
            {
                // The failure is recorded as Error before the exception propagates.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
