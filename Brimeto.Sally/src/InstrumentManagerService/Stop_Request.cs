/*
 * Defines the obsolete generic stop request, function 2 of interface 48, with no payload. Its
 * description says the ongoing command then ends with an aborted event, and that per-request stop
 * commands replace it. Any use of the type raises an Obsolete compiler warning. Serialisation
 * writes nothing and parsing reads nothing.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using Brimeto.Types;
    using Brimeto.Types.Devices;
    

    [Obsolete()]
    [RequestAttribute()]
    [Description("Stop ongoing command. An event (which one depends on the current commnd) with status aborted will be received. This is replaced with request specific stop commands.")]
    public class Stop_Request : DeviceRequest<Stop_Request>
    {

    
		/// <summary>
		/// Shared with Stop_Response and returned again by Func_Id, so keep all three equal.
		/// </summary>
		public const byte Id= 2; 


        public Stop_Request()  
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
                return 2;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "Stop";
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
                
                 
                // With no fields, parsing succeeds without reading the stream.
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
