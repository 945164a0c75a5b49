/*
 * Defines the empty request for the four vertical limits carried by GetInstrumentLimits_Response.
 * It is marked Obsolete, so any code that still uses it gets a compiler warning, and its
 * description names GetInstrumentLimitsV2 as the replacement. It has no fields, so serialising
 * writes nothing and parsing reads nothing.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using Brimeto.Types;
    using Brimeto.Types.Devices;
    

    [Description("Replaced by GetInstrumentLimitsV2.")]
    [Obsolete()]
    [RequestAttribute()]
    public class GetInstrumentLimits_Request : DeviceRequest<GetInstrumentLimits_Request>
    {

    
		/// <summary>
		/// Function number 19 is shared with the response class and returned again by Func_Id, so
		/// keep all three equal.
		/// </summary>
		public const byte Id= 19; 


        public GetInstrumentLimits_Request()  
        {
		
        }

        
        [DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 19;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetInstrumentLimits";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16) (0);
            }
        }

        public override void ToBinaryStream (BinaryWriter writer)
        {
            try
            {
                
            }
            catch (Exception) 
            {
                throw;
            }
        }

        public override void ParseBinaryStream (BinaryReader reader, int count)
        {
            try
            {
                
                 
                // With no payload, the try body only records success and takes nothing from
                // reader.
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception) 
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }

    }

}
