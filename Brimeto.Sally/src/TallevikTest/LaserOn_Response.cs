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
    [ResponseAttribute]
    public class LaserOn_Response : DeviceResponse<LaserOn_Response> {
        /// <summary>
        /// The function id.
        /// </summary>
        public const byte Id = 15;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="Brimeto.Sally.TallevikTest+LaserOn_Response" /> class.
        /// </summary>
        public LaserOn_Response() {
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
                // Equals the request's 0x0f so the reply pairs with LaserOn_Request.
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
