/*
 * Defines the empty, obsolete acknowledgement for Stop_Request, sharing its function number 2,
 * interface 48 and the name Stop. The reply carries no fields, so writing and parsing touch no
 * bytes. Any use of the type raises an Obsolete compiler warning.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using Brimeto.Types;
    using Brimeto.Types.Devices;
    

    [Description("Stop ongoing command. An event (which one depends on the current commnd) with status aborted will be received. This is replaced with request specific stop commands.")]
    [Obsolete()]
    [ResponseAttribute()]
    public class Stop_Response : DeviceResponse<Stop_Response>
    {

    
		/// <summary>
		/// Kept equal to Func_Id and to the request's Id.
		/// </summary>
		public const byte Id= 2; 

        

        public Stop_Response()  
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
                
                 
                // Marks the reply parsed without consuming bytes. The catch path sets Fail and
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
