/*
 * Defines the obsolete joystick request, which carries a horizontal and a vertical speed as two
 * TS8 values. Both are described as ranging from -100 to +100. The description says motion
 * continues until a stop is sent and names JoystickTurnRadPerSec as the replacement. Serialisation
 * writes hSpeed and then vSpeed, and parsing reads them back in that order; the pair is function
 * 22 of interface 48.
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
    [Description("Use the joystick to start turning in any direction, it keeps moving until a stop is sent. Replaced by the JoystickTurnRadPerSec command.")]
    public class JoystickTurn_Request : DeviceRequest<JoystickTurn_Request>
    {

    
		public const byte Id= 22; 

        /// <summary>
        /// Callers must keep each speed within the described -100 to +100 range, because
        /// constructors and setters store and send values as given.
        /// </summary>
        private TS8 hSpeed;

        private TS8 vSpeed;

        public JoystickTurn_Request()  
        {
		
            
            // A default request starts with both speeds at TS8's parameterless value.
            this.hSpeed = new TS8();
            
            this.vSpeed = new TS8();
        }

        public JoystickTurn_Request(TS8 hSpeed, TS8 vSpeed)
        {
		
            this.hSpeed = hSpeed;
            this.vSpeed = vSpeed;
        }

        
        [Description("-100 to +100")]
        public TS8 HSpeed
        {
            get
            {
                return this.hSpeed;
            }

            set
            {
                this.hSpeed = value;
            }

        }

        [Description("-100 to +100")]
        public TS8 VSpeed
        {
            get
            {
                return this.vSpeed;
            }

            set
            {
                this.vSpeed = value;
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
                return 22;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "JoystickTurn";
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
                
                // Horizontal speed goes first and vertical second. For HSpeed 50 and VSpeed -20,
                // the payload is the TS8 encoding of 50 followed by that of -20.
                hSpeed.ToBinaryStream(writer);
                
                vSpeed.ToBinaryStream(writer);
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
                
                // Reads must follow the write order, or the two speeds would swap axes. A failure
                // on the second read leaves hSpeed already updated and sets Parsed to Fail.
                Globals.UnPack<TS8>(reader, out hSpeed);
                
                Globals.UnPack<TS8>(reader, out vSpeed);
                 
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
