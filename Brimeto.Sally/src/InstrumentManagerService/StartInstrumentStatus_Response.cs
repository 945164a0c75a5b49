/*
 * Defines the empty reply to StartInstrumentStatus_Request, identified by the same function number
 * 20, interface 48 and name. It only acknowledges the request. It has no fields, so serialisation
 * writes nothing and parsing consumes nothing.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using Brimeto.Types;
    using Brimeto.Types.Devices;
    

    [Description("Start sending the instrument status event")]
    [ResponseAttribute()]
    public class StartInstrumentStatus_Response : DeviceResponse<StartInstrumentStatus_Response>
    {

    
		public const byte Id= 20; 

        

        public StartInstrumentStatus_Response()  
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
                // Returns the same value as Id, so the two must change together with the request's
                // number.
                return 20;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "StartInstrumentStatus";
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
                
                 
                // Reached without reading anything, so success does not depend on the contents of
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
