/*
 * Carries the SwitchFace request, function id 0x1 on interface 0x3, with three TD64 values: speed,
 * acceleration and accuracy. ToBinaryStream writes them in that order and ParseBinaryStream reads
 * them in that order. The parameterless constructor gives each a default TD64. The three-argument
 * constructor and the properties store values unchecked. This request and its response both return
 * a DefaultTimeOut of 3, while the other requests and responses here return 0.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;
using Brimeto.Core.Args;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.Pcs
{
    /// <summary>
    /// C# version of the xml interface
    /// </summary>
    [RequestAttribute(), Description("The instrument performes a switch face move. A PositionToAngleComplete event is sent out when completed.")]
    public class SwitchFace_Request 
        : DeviceRequest<SwitchFace_Request>
    {
        /// <summary>
        /// Same value as Func_Id, so both must change together.
        /// </summary>
        public const Byte Id						= 0x1;
        /// <summary>
        /// The three TD64 fields have the same type, so only their position on the wire tells them
        /// apart.
        /// </summary>
        TD64 speed;
        TD64 acceleration;
        TD64 accuracy;

        /// <summary>
        /// The speed in rad/s to turn the instrument.
        /// </summary>
        [Description("The speed in rad/s to turn the instrument.")]
        public TD64 Speed
        {
          get {return speed;}
          set {speed = value;}
        }

        /// <summary>
        /// The acceleration in rad/s^2.
        /// </summary>
        [Description("The acceleration in rad/s^2.")]
        public TD64 Acceleration
        {
          get {return acceleration;}
          set {acceleration = value;}
        }

        /// <summary>
        /// Specifies the accuracy of the positioning in rad. Value 0.0 disables the accuracy check.
        /// </summary>
        [Description("Specifies the accuracy of the positioning in rad. Value 0.0 disables the accuracy check.")]
        public TD64 Accuracy
        {
          get {return accuracy;}
          set {accuracy = value;}
        }

        /// <summary>
        /// Defaults for all three fields mean a request built this way sends whatever a default
        /// TD64 encodes for speed, acceleration and accuracy unless the properties are set.
        /// </summary>
        public SwitchFace_Request()
        : base()
        {
            this.speed = new TD64();
            this.acceleration = new TD64();
            this.accuracy = new TD64();
        }
        /// <summary>
        /// No sign or range check is done here, so zero or negative values reach the wire
        /// unchanged.
        /// </summary>
        public SwitchFace_Request(TD64 speed, TD64 acceleration, TD64 accuracy)
        : base()
        {
            this.speed = speed;
            this.acceleration = acceleration;
            this.accuracy = accuracy;
        }


        [DefaultValue(false)]
        public override Boolean IsInternal {get{return false;}}

        [Browsable(false)]
        public override Byte Func_Id {get{return 0x1;}}

        [Browsable(false)]
        public override String Func_Name {get{return "SwitchFace";}}

        [Browsable(false)]
        public override Byte Func_InterfaceId {get{return 0x3;}}

        /// <summary>
        /// Returns 3 where most messages here return 0; SwitchFace_Response returns the same value,
        /// and the two are kept equal.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)3; } 
        }

        /// <summary>
        /// The order speed, acceleration, accuracy is the wire layout; because all three are TD64,
        /// reordering only one method would silently mix the values up.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                /// Speed TD64
                this.speed.ToBinaryStream(writer);

                /// Acceleration TD64
                this.acceleration.ToBinaryStream(writer);

                /// Accuracy TD64
                this.accuracy.ToBinaryStream(writer);

            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads follow the write order exactly, and the status becomes OK only after all three
        /// values are in.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                /// Speed TD64
                Globals.UnPack<TD64>(reader,out this.speed);

                /// Acceleration TD64
                Globals.UnPack<TD64>(reader,out this.acceleration);

                /// Accuracy TD64
                Globals.UnPack<TD64>(reader,out this.accuracy);

                Parsed = ParsedStatus.OK;
            }
            catch(Exception)
            {
                // A failure on any of the three values sets FailedHard, even though earlier fields
                // may already hold new values.
                Parsed = ParsedStatus.FailedHard;
                throw;
            }

        }
    }

}
