/*
 * Describes a request with no parameters, marked obsolete, that asks for the instrument limits
 * under function 19 on interface 14. The class holds no fields, so its serialization writes
 * nothing and its parsing reads nothing.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    [System.ComponentModel.Description(@"This has been replaced by GetInstrumentLimitsV2")]
    [System.Obsolete]
    [Request()]
    public class GetInstrumentLimits_Request : DeviceRequest<GetInstrumentLimits_Request>
    {
        
        /// <summary>
        /// Must agree with Func_Id and with the Id of GetInstrumentLimits_Response.
        /// </summary>
        public const byte Id = 19;
        
        public GetInstrumentLimits_Request()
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
                return 19;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
			get
			{
                return "GetInstrumentLimits";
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
            // The body is empty because the request has no payload to write.
            try
            {
            }
            catch (Exception e) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // No bytes are consumed: the reader is left where it was and the request is marked
                // as parsed.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception )
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
