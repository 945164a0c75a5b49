using System;
using System.IO;
using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;
using System.ComponentModel;


namespace Brimeto.Sally.TallevikTest {
#region Functions   
    /// <summary>
    /// Moves an axis to target a position at a given speed
    /// </summary>
    [RequestAttribute]
    public class ServoSpeed_Request : DeviceRequest<ServoSpeed_Request> {
        /// <summary>
        /// The function id.
        /// </summary>
        public const byte Id = 14;
        private Axis         axis;
        private TD64         speed;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="Brimeto.Sally.TallevikTest+ServoSpeed_Request" /> class.
        /// </summary>
        public ServoSpeed_Request() {
            // A zero axis is the default until a caller sets one.
            axis = (Axis) 0;
            // Speed starts as a fresh value so serializing a default request never touches a null
            // field.
            speed = new TD64();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Brimeto.Sally.TallevikTest+ServoSpeed_Request" /> class.
        /// </summary>
        /// <param name="axis">The axis to move.</param>
        /// <param name="speed">The speed for the axis.</param>
        public ServoSpeed_Request(Axis axis, TD64 speed) {
            this.axis = axis;
            this.speed = speed;
        }

        /// <summary>
        /// Gets or sets the axis to move.
        /// </summary>
        [DescriptionAttribute("The axis to move.")]
        public Axis Axis {
            get {
                return axis;
            }
            set {
                axis = value;
            }
        }

        /// <summary>
        /// Gets or sets the speed for the axis.
        /// </summary>
        [DescriptionAttribute("The speed for the axis.")]
        public TD64 Speed {
            get {
                return speed;
            }
            set {
                speed = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the function is for internal use only.
        /// </summary>
    	[DefaultValueAttribute(false)]
    	public override bool IsInternal {
    		get {
    			return false;
    		}
    	}
        /// <summary>
        /// Gets the function Id.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id {
            get {
                // Must stay equal to Id (14); requests and responses are paired by this number
                // together with the interface id.
                return 0x0e;
            }
        }
        /// <summary>
        /// Gets the function name.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name {
            get {
                return "ServoSpeed";
            }
        }
        /// <summary>
        /// Gets the interface Id.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
                // Every test function in this group shares interface 0x2b, so only Func_Id tells
                // them apart.
                return 0x2b;
            }
        }
        /// <summary>
        /// Gets the default value of the time value of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut {
            get {
                // Zero here leaves the timeout choice to whatever consumes DefaultTimeOut.
                return 0;
            }
        }
    	/// <summary>
    	/// Serializes the request to binary form.
    	/// </summary>
    	/// <param name="writer">The writer to to use to serialize the request.</param>
     	public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Axis is written first and speed second; ParseBinaryStream reads in the same
                // order, so both must change together.
                axis.WriteEnum<Axis>(writer);
                speed.ToBinaryStream(writer);
            }
            catch (Exception){
                // Rethrows unchanged, so a writer failure reaches the caller with its original
                // stack trace.
                throw;
            }
        }
    
        /// <summary>
        /// Parses the request from binary form. The size of the request is contained in the range.
        /// </summary>
        /// <param name="reader">The reader to parse from</param>
        /// <param name="count">The amount of data to parse</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // The read order mirrors ToBinaryStream: axis, then speed.
                axis = (Axis) reader.ReadEnum<Axis>();
                Globals.UnPack<TD64>(reader,out speed);
                // Set only after both fields have been read, so a partial read never reports
                // success.
                Parsed = ParsedStatus.ParseOk;
            }
            catch (Exception){
                // A short or broken stream is marked failed before the exception is rethrown.
                Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
#endregion
}
