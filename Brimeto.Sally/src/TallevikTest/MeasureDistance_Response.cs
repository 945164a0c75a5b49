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
    /// Measures a distance
    /// </summary>
    [ResponseAttribute]
    public class MeasureDistance_Response : DeviceResponse<MeasureDistance_Response> {
        /// <summary>
        /// The function id.
        /// </summary>
        public const byte Id = 17;
        private TD32         distance;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="Brimeto.Sally.TallevikTest+MeasureDistance_Response" /> class.
        /// </summary>
        public MeasureDistance_Response() {
            // Starts as a fresh value so a default response can be serialized without a null
            // field.
            distance = new TD32();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Brimeto.Sally.TallevikTest+MeasureDistance_Response" /> class.
        /// </summary>
        /// <param name="distance">The measured distance.</param>
        public MeasureDistance_Response(TD32 distance) {
            this.distance = distance;
        }

        /// <summary>
        /// Gets or sets the measured distance.
        /// </summary>
        [DescriptionAttribute(null)]
        public TD32 Distance {
            get {
                return distance;
            }
            set {
                distance = value;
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
                // Must equal the request's 0x11 so the reply is matched to
                // MeasureDistance_Request.
                return 0x11;
            }
        }
        /// <summary>
        /// Gets the function name.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name {
            get {
                return "MeasureDistance";
            }
        }
        /// <summary>
        /// Gets the interface Id.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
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
            try {
                // The distance is the whole payload; ParseBinaryStream must read exactly this one
                // value.
                distance.ToBinaryStream(writer);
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
                // Reads the single distance value written by ToBinaryStream.
                Globals.UnPack<TD32>(reader,out distance);
                // Set only after the distance has been read, so a truncated reply is never marked
                // ok.
                Parsed = ParsedStatus.ParseOk;
            }
            catch (Exception){
                // A short stream is marked failed before the exception is rethrown to the caller.
                Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
#endregion
}
