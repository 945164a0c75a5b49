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
    /// Switches the laser on
    /// </summary>
    [RequestAttribute]
    public class LaserOn_Request : DeviceRequest<LaserOn_Request> {
        /// <summary>
        /// The function id.
        /// </summary>
        public const byte Id = 15;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="Brimeto.Sally.TallevikTest+LaserOn_Request" /> class.
        /// </summary>
        public LaserOn_Request() {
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
                // Equals Id (15); it pairs with LaserOn_Response on interface 0x2b.
                return 0x0f;
            }
        }
        /// <summary>
        /// Gets the function name.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name {
            get {
                return "LaserOn";
            }
        }
        /// <summary>
        /// Gets the interface Id.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
                // Shared interface of the test functions; only Func_Id distinguishes LaserOn.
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
            // The command has no arguments, so the body is empty.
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
                // No payload is expected, so any stream parses as ok.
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
