/*
 * Defines the payload-free request that asks whether tilt compensation is on or off. The answer
 * arrives as the State value carried by GetTiltCompensation_Response. It is function 7 of
 * interface 48, and its serialise and parse methods write and read nothing.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using Brimeto.Types;
    using Brimeto.Types.Devices;
    

    [Description("Query whether tilt compensation is on or off")]
    [RequestAttribute()]
    public class GetTiltCompensation_Request : DeviceRequest<GetTiltCompensation_Request>
    {

    
		/// <summary>
		/// Must match Func_Id and the response's Id, so the reply carries the same function number
		/// as this request.
		/// </summary>
		public const byte Id= 7; 


        public GetTiltCompensation_Request()  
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
                return 7;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetTiltCompensation";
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
            // The request carries no arguments, so the stream is left untouched.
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
                
                 
                // No bytes are consumed, so success is recorded straight away.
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
