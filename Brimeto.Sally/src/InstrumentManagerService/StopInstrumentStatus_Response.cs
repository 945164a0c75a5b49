/*
 * Defines the empty reply to StopInstrumentStatus_Request, with the same function number 21,
 * interface 48 and name StopInstrumentStatus. No data travels with it, so writing leaves the
 * stream as it was and parsing only marks the message as parsed.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using Brimeto.Types;
    using Brimeto.Types.Devices;
    

    [ResponseAttribute()]
    [Description("Stops sending the instrument data event, returns successfull even if not running")]
    public class StopInstrumentStatus_Response : DeviceResponse<StopInstrumentStatus_Response>
    {

    
		public const byte Id= 21; 

        

        public StopInstrumentStatus_Response()  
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
                // Mirrors Id, so the two must change together with the request's number.
                return 21;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "StopInstrumentStatus";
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
            // There is nothing to write, so a reply of this type adds no payload bytes.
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
                
                 
                // Set without consuming any bytes from reader. The catch path sets Fail and
                // rethrows.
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
