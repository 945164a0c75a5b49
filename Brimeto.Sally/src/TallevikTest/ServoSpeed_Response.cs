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
    [ResponseAttribute]
    public class ServoSpeed_Response : DeviceResponse<ServoSpeed_Response> {
        /// <summary>
        /// The function id.
        /// </summary>
        public const byte Id = 14;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="Brimeto.Sally.TallevikTest+ServoSpeed_Response" /> class.
        /// </summary>
        public ServoSpeed_Response() {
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
                // Must match the request's id 0x0e so the reply is matched to ServoSpeed_Request.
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
                // Same interface 0x2b as the request.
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
            // The response carries no payload, so nothing is written.
            try {
            }
            catch (Exception){
                throw;
            }
        }
    
        /// <summary>
        /// Parses the response from binary form. The size of the request is contained in the range.
        /// </summary>
        /// <param name="reader">The reader to parse from</param>
        /// <param name="count">The amount of data to parse</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // With no fields to read, parsing always succeeds and count is ignored.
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
