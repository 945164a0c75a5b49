/*
 * Defines the request that starts the instrument status event, with one InstrumentStatusMode value
 * as payload. That value is written and read through the CalrivoSerializeRoot enum helpers.
 * StopInstrumentStatus_Request (function 21) ends what this message starts; this one is function
 * 20 of interface 48. The reply, StartInstrumentStatus_Response, carries no data.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using Brimeto.Types;
    using Brimeto.Types.Devices;
    
    using Brimeto.Sally.InstrumentManager;
    

    [Description("Start sending the instrument status event")]
    [RequestAttribute()]
    public class StartInstrumentStatus_Request : DeviceRequest<StartInstrumentStatus_Request>
    {

    
		public const byte Id= 20; 

        private InstrumentStatusMode mode;

        public StartInstrumentStatus_Request()  
        {
		
            
            // Without an explicit mode, the request sends the enum value whose underlying number
            // is zero.
            this.mode = ((InstrumentStatusMode ) 0);
        }

        public StartInstrumentStatus_Request(InstrumentStatusMode mode)
        {
		
            this.mode = mode;
        }

        
        [Description((string) (null))]
        public InstrumentStatusMode Mode
        {
            get
            {
                return this.mode;
            }

            set
            {
                this.mode = value;
            }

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
                
		        // The mode is the whole payload. WriteEnum decides its encoding, so
		        // ParseBinaryStream has to use the matching ReadEnum.
		        CalrivoSerializeRoot.WriteEnum<InstrumentStatusMode>(mode, writer);
                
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
                
		        // If ReadEnum throws, mode keeps its earlier value and Parsed is set to Fail
		        // before the exception propagates.
		        mode = (InstrumentStatusMode) CalrivoSerializeRoot.ReadEnum<InstrumentStatusMode>(reader);
                 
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
