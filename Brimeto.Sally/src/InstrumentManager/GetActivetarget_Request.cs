/*
 * Describes a parameterless request for the type of the active target, identified by function 23
 * on interface 14. It has no fields, so ToBinaryStream writes nothing and ParseBinaryStream reads
 * nothing from the reader before marking itself parsed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    [System.ComponentModel.Description(@"Gets the type of the active target (prism/dr)")]
    [Request()]
    public class GetActivetarget_Request : DeviceRequest<GetActivetarget_Request>
    {
        
        /// <summary>
        /// Kept equal to Func_Id and to the Id of GetActivetarget_Response.
        /// </summary>
        public const byte Id = 23;
        
        public GetActivetarget_Request()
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
                return 23;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
			get
			{
                return "GetActivetarget";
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
            // There is no payload, so the request is carried by its identifiers alone.
            try
            {
            }
            catch (Exception e) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Nothing is read, so the reader position is left unchanged and parsing only
                // records success.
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
