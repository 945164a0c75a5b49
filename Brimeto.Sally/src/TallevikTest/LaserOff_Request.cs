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
    /// Switches the laser off
    /// </summary>
    [RequestAttribute]
    public class LaserOff_Request : DeviceRequest<LaserOff_Request> {
        /// <summary>
        /// The function id.
        /// </summary>
        public const byte Id = 16;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="Brimeto.Sally.TallevikTest+LaserOff_Request" /> class.
        /// </summary>
        public LaserOff_Request() {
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
                // Equals Id (16); it pairs with LaserOff_Response on interface 0x2b.
                return 0x10;
            }
        }
        /// <summary>
        /// Gets the function name.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name {
            get {
                return "LaserOff";
            }
        }
        /// <summary>
        /// Gets the interface Id.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
                // Shared interface of the test functions; only Func_Id distinguishes LaserOff.
                return 0x2b;
            }
        }
        /// <summary>
        /// Gets the default value of the time value of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }
    	/// <summary>
    	/// Serializes the request to binary form.
    	/// </summary>
    	/// <param name="writer">The writer to to use to serialize the request.</param>
     	public override void ToBinaryStream(BinaryWriter writer) {
            // The command has no arguments, so nothing is written.
            try {
            }
            catch (Exception){
                throw;
            }
        }
    
        /// <summary>
        /// Parses the request from binary form.
        /// </summary>
        /// <param name="reader">The reader to parse from</param>
        /// <param name="count">The amount of data to parse</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // No payload is expected, so parsing cannot fail here.
                Parsed = ParsedStatus.ParseOk;
            }
            catch (Exception){
                Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
#endregion
}
