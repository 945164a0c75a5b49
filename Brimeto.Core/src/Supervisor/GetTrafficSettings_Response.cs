namespace Brimeto.Core.Supervisor {
    using System; 
    using System.IO; 
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// Description of DCP 205 response data for TDCP205_GetTrafficSettingsResp. .        Read out the traffic log settings of the system

    [Brimeto.Types.ResponseAttribute()]
    [Description("Read out the traffic log settings of the system")]
    public class GetTrafficSettings_Response : Brimeto.Types.Devices.DeviceResponse<GetTrafficSettings_Response> {
        
        ///<summary>
        /// Data Id byte for network for this data. .        This byte in a protocol makes it possible to identify which data is coming in        in a network. No data object should have the same DataId byte in order to secure        a working network.
        ///</summary>
        public const byte Id = 13;
        /// <summary>
        /// Starts empty so a default response serializes an array of zero entries.
        /// </summary>
        private TArray<TrafficLogEntry> trafficLogEntries = new TArray<TrafficLogEntry>();
        
        public GetTrafficSettings_Response() {
        }
        
        /// <summary>
        /// Stores the given array without copying it.
        /// </summary>
        public GetTrafficSettings_Response(TArray<TrafficLogEntry> trafficLogEntries) {
            this.trafficLogEntries = trafficLogEntries;
        }
        
        /// <summary>
        /// Null description, so no description text is given for this property.
        /// </summary>
        [Description(null)]
        public TrafficLogEntry[] TrafficLogEntries {
            get {
                // Conversion to TrafficLogEntry[] happens here; the caller gets the plain array
                // form.
                return this.trafficLogEntries;
            }
            set {
                this.trafficLogEntries = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        } 
        
        /// <summary>
        ///  Overrides the Func_Id of base class.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                return 13;
            }

        }
    
        /// <summary>
        ///  Overrides the Func_Name of base class.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "GetTrafficSettings";
            }

        }
    
        /// <summary>
        ///  Overrides the Func_InterfaceId of base class.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 255;
            }

        }
    
        /// <summary>
        ///  Overrides the DefaultTimeOut of base class.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // Same short timeout as the request.
                return 1;
            }
        }
        
        /// <summary>
        /// Serialize the object to a streem.
        /// </summary>
        /// <param name="writer">The BinaryWriter object used to serialize the object.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // The array writes its own count, so a response with no entries still produces a
                // valid frame.
                this.trafficLogEntries.ToBinaryStream(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// UnSerializes object from a streem.
        /// </summary>
        /// <param name="reader">The BinaryReader object used to unserialize the object.</param>
        /// <param name="count">The number of bytes to unserialize.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Each entry is read by TrafficLogEntry's own parser, so its layout defines this
                // payload.
                Globals.UnPack<TArray<TrafficLogEntry>>(reader, out trafficLogEntries);
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception) {
                // Set before rethrow when the count or an entry cannot be read.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
