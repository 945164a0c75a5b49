namespace Brimeto.Core.Supervisor {
    using System; 
    using System.IO; 
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using System.ComponentModel;
    using Brimeto.Core.CommonTypes; 
    
    
    /// Description of DCP 205 Parameter for TDCP205_TrafficLogReq. .        This command is used to turn on and off the traffic log. The traffic log can        be set to listen to all clients and devices or just the indicated onces.

    [Brimeto.Types.RequestAttribute()]
    [Description("This command is used to turn on and off the traffic log. The traffic log can be set to listen to all clients and devices or just the indicated onces.")]
    public class TrafficLog_Request : Brimeto.Types.Devices.DeviceRequest<TrafficLog_Request> {
        
        ///<summary>
        /// Data Id byte for network for this data. .        This byte in a protocol makes it possible to identify which data is coming in        in a network. No data object should have the same DataId byte in order to secure        a working network.
        ///</summary>
        public const byte Id = 12;
        /// <summary>
        /// Zero disables filtering by device type.
        /// </summary>
        private TU8 filterDeviceType = new TU8();
        /// <summary>
        /// Zero disables filtering by address.
        /// </summary>
        private TU16 filterAddress = new TU16();
        /// <summary>
        /// Zero disables filtering by serial number.
        /// </summary>
        private TU32 filterSerial = new TU32();
        private TBool traceLogged = new TBool();
        /// <summary>
        /// Defaults to None so an unset request names no output target.
        /// </summary>
        private TraceStream trafficLogStream = TraceStream.None;
        /// <summary>
        /// Limits how much of each payload is logged; the unit is not fixed here.
        /// </summary>
        private TU32 maxlength = new TU32();
        /// <summary>
        /// Defaults to false, so a default request asks for logging to be turned off.
        /// </summary>
        private TBool enable = new TBool();
        
        public TrafficLog_Request() {
        }
        
        /// <summary>
        /// Arguments follow wire order; keep this order if fields are added.
        /// </summary>
        public TrafficLog_Request(TU8 filterDeviceType, TU16 filterAddress, TU32 filterSerial, TBool traceLogged, TraceStream trafficLogStream, TU32 maxlength, TBool enable) {
            this.filterDeviceType = filterDeviceType;
            this.filterAddress = filterAddress;
            this.filterSerial = filterSerial;
            this.traceLogged = traceLogged;
            this.trafficLogStream = trafficLogStream;
            this.maxlength = maxlength;
            // Every field is replaced; there are no per-field defaults once this constructor is
            // used.
            this.enable = enable;
        }
        
        /// <summary>
        ///  DeviceType the client wants to see traffic from. If set to zero no filtration on device type will take place.
        /// </summary>
        [Description("DeviceType the client wants to see traffic from. If set to zero no filtration on device type will take place.")]
        public TU8 FilterDeviceType {
            get {
                return this.filterDeviceType;
            }
            set {
                this.filterDeviceType = value;
            }
        }
        
        /// <summary>
        ///  Address of the actor the client wants to see traffic from/to. If set to zero no filtration on address will take place.
        /// </summary>
        [Description("Address of the actor the client wants to see traffic from/to. If set to zero no filtration on address will take place.")]
        public TU16 FilterAddress {
            get {
                return this.filterAddress;
            }
            set {
                this.filterAddress = value;
            }
        }
        
        /// <summary>
        ///  Serial number of the device the client wants to get traffic log from. If set to zero no filtration on address will take place.
        /// </summary>
        [Description("Serial number of the device the client wants to get traffic log from. If set to zero no filtration on address will take place.")]
        public TU32 FilterSerial {
            get {
                return this.filterSerial;
            }
            set {
                this.filterSerial = value;
            }
        }
        
        /// <summary>
        ///  True if traffic logg should contain trace, false otherwise.
        /// </summary>
        [Description("True if traffic logg should contain trace, false otherwise.")]
        public TBool TraceLogged {
            get {
                return this.traceLogged;
            }
            set {
                this.traceLogged = value;
            }
        }
        
        /// <summary>
        ///  Indicates if the traffic log should be written to file, sent as trace events or both.
        /// </summary>
        [Description("Indicates if the traffic log should be written to file, sent as trace events or both.")]
        public TraceStream TrafficLogStream {
            get {
                return this.trafficLogStream;
            }
            set {
                this.trafficLogStream = value;
            }
        }
        
        /// <summary>
        ///  Indicates how much of the payload that the client wants to receive.
        /// </summary>
        [Description("Indicates how much of the payload that the client wants to receive.")]
        public TU32 Maxlength {
            get {
                return this.maxlength;
            }
            set {
                this.maxlength = value;
            }
        }
        
        /// <summary>
        ///  Tells if the request is ment to enable the traffic log or to turn it off.
        /// </summary>
        [Description("Tells if the request is ment to enable the traffic log or to turn it off.")]
        public TBool Enable {
            get {
                return this.enable;
            }
            set {
                this.enable = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                // Sent over the normal message path although it changes supervisor-wide logging.
                return false;
            }
        } 
        
        /// <summary>
        ///  Overrides the Func_Id of base class.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Id 12 pairs with TrafficLog_Response.
                return 12;
            }

        }
    
        /// <summary>
        ///  Overrides the Func_Name of base class.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "TrafficLog";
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
                // Reply wait for applying the new log settings.
                return 3;
            }
        }
        
        /// <summary>
        /// Serialize the object to a streem.
        /// </summary>
        /// <param name="writer">The BinaryWriter object used to serialize the object.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            // Field order here is the wire layout; it must match ParseBinaryStream step for step,
            // e.g. U8, U16, U32, bool, enum, U32, bool.
            try {
                this.filterDeviceType.ToBinaryStream(writer);
                this.filterAddress.ToBinaryStream(writer);
                this.filterSerial.ToBinaryStream(writer);
                this.traceLogged.ToBinaryStream(writer);
                // The enum's width on the wire is decided by WriteEnum, not by this class.
                CalrivoSerializeRoot.WriteEnum<TraceStream>(this.trafficLogStream, writer);
                this.maxlength.ToBinaryStream(writer);
                // Enable goes last, so a receiver reads all filter values before learning whether
                // logging is switched on.
                this.enable.ToBinaryStream(writer);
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
                // Reads in the same order as ToBinaryStream; reordering either side shifts every
                // later field.
                Globals.UnPack<TU8>(reader, out filterDeviceType);
                Globals.UnPack<TU16>(reader, out filterAddress);
                Globals.UnPack<TU32>(reader, out filterSerial);
                Globals.UnPack<TBool>(reader, out traceLogged);
                // The enum is read with the same helper used to write it, so both sides use the
                // same width.
                this.trafficLogStream = ((TraceStream)(CalrivoSerializeRoot.ReadEnum<TraceStream>(reader)));
                Globals.UnPack<TU32>(reader, out maxlength);
                Globals.UnPack<TBool>(reader, out enable);
                // Set only after the last field, so a truncated frame leaves the status at Error.
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception) {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
