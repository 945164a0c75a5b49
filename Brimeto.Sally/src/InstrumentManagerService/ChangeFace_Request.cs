/*
 * Defines the request message that asks the instrument to change face, with one TD64 accuracy
 * value as its whole payload. Callers build it with either constructor or set Accuracy, and
 * ToBinaryStream then writes that value. On the receiving side, ParseBinaryStream fills the same
 * field back and records the outcome in Parsed. The fixed identity properties mark it as function
 * 9 of interface 48, the same values ChangeFace_Response returns.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using Brimeto.Types;
    using Brimeto.Types.Devices;
    

    [Description("Turn the instrument to point in the same direction but in the second face (HA = HA+180, VA = 360-VA)")]
    [RequestAttribute()]
    public class ChangeFace_Request : DeviceRequest<ChangeFace_Request>
    {

    
		/// <summary>
		/// Must equal the value returned by Func_Id, and the matching response uses the same
		/// number, so change all of them together.
		/// </summary>
		public const byte Id= 9; 

        private TD64 accuracy;

        public ChangeFace_Request()  
        {
		
            
            // The parameterless form starts the accuracy at an explicit 0.0, so a request sent
            // without setting Accuracy carries zero.
            this.accuracy = new TD64(0.0);
        }

        public ChangeFace_Request(TD64 accuracy)
        {
		
            this.accuracy = accuracy;
        }

        
        [Description("Accuracy is expressed in Radians")]
        public TD64 Accuracy
        {
            get
            {
                return this.accuracy;
            }

            set
            {
                this.accuracy = value;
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
                return 9;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "ChangeFace";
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
                
                // Accuracy is the only field written, so the payload is exactly one TD64, and
                // ParseBinaryStream must read that same single field.
                accuracy.ToBinaryStream(writer);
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
                
                Globals.UnPack<TD64>(reader, out accuracy);
                 
                // Set only after the field has been read, so Ok means the whole payload was
                // consumed. On an exception the catch sets Fail and rethrows.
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
