/*
 * Defines the request that turns the instrument to a horizontal angle while keeping the vertical
 * angle. It carries a target hAngle and an accuracy, both TD64 values in radians. ToBinaryStream
 * writes hAngle and then accuracy, and ParseBinaryStream reads them back in that order. Its
 * description says a TurnToComplete event reports when positioning is done. It is function 24 of
 * interface 48.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using Brimeto.Types;
    using Brimeto.Types.Devices;
    

    [RequestAttribute()]
    [Description("Turns to the specified horizontal angle and keeps the current vertical angle. TurnToComplete is sent when positioning is done.")]
    public class TurnToHa_Request : DeviceRequest<TurnToHa_Request>
    {

    
		public const byte Id= 24; 

        private TD64 hAngle;

        /// <summary>
        /// Tolerance in radians within which the turn counts as done. For example, 0.001 accepts a
        /// final angle within a thousandth of a radian of hAngle.
        /// </summary>
        private TD64 accuracy;

        public TurnToHa_Request()  
        {
		
            
            // A default request starts both values at TD64's parameterless value, unlike
            // ChangeFace_Request, which uses an explicit 0.0.
            this.hAngle = new TD64();
            
            this.accuracy = new TD64();
        }

        /// <summary>
        /// Arguments follow the wire order: target angle first, tolerance second.
        /// </summary>
        public TurnToHa_Request(TD64 hAngle, TD64 accuracy)
        {
		
            this.hAngle = hAngle;
            this.accuracy = accuracy;
        }

        
        [Description("[rad]")]
        public TD64 HAngle
        {
            get
            {
                return this.hAngle;
            }

            set
            {
                this.hAngle = value;
            }

        }

        [Description("How close to the desired angle the servo should be before sending the complete event [rad]")]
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
                return 24;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "TurnToHa";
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
                
                // The target angle must come before the accuracy. Reversing this pair without
                // changing ParseBinaryStream would make the receiver read the angle as the
                // tolerance.
                hAngle.ToBinaryStream(writer);
                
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
                
                // Reads in write order. A failure on the second read leaves hAngle already updated
                // and sets Parsed to Fail.
                Globals.UnPack<TD64>(reader, out hAngle);
                
                Globals.UnPack<TD64>(reader, out accuracy);
                 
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
