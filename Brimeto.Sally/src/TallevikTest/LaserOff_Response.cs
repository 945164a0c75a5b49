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
    [ResponseAttribute]
    public class LaserOff_Response : DeviceResponse<LaserOff_Response> {
        /// <summary>
        /// The function id.
        /// </summary>
        public const byte Id = 16;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="Brimeto.Sally.TallevikTest+LaserOff_Response" /> class.
        /// </summary>
        public LaserOff_Response() {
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
                // Equals the request's 0x10 so the reply pairs with LaserOff_Request.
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
                // Must match the request's interface 0x2b.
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
    	/// Serializes the response to binary form.
    	/// </summary>
    	/// <param name="writer">The writer to to use to serialize the response.</param>
     	public override void ToBinaryStream(BinaryWriter writer) {
            // The acknowledgement carries no data to serialize.
            try {
            }
            catch (Exception){
                throw;
            }
        }
    
        /// <summary>
        /// Parses the response from binary form.
        /// </summary>
        /// <param name="reader">The reader to parse from</param>
        /// <param name="count">The amount of data to parse</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Nothing is read, so this always reports success.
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
