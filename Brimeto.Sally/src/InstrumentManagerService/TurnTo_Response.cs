/*
 * Defines the empty reply for the TurnTo function, number 8 of interface 48. It only acknowledges
 * the command; its description says a TurnToComplete event is emitted when the turn is done. With
 * no fields, writing adds nothing to the stream and parsing reads nothing.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using Brimeto.Types;
    using Brimeto.Types.Devices;
    

    [Description("The instrument turns to the requested position, when done TurnToComplete event is emitted")]
    [ResponseAttribute()]
    public class TurnTo_Response : DeviceResponse<TurnTo_Response>
    {

    
		/// <summary>
		/// Must equal the value returned by Func_Id.
		/// </summary>
		public const byte Id= 8; 

        

        public TurnTo_Response()  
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
                return 8;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "TurnTo";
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
                
                 
                // Success is recorded without reading from reader. The catch path sets Fail and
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
