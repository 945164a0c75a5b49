namespace Brimeto.Core.Supervisor {
    using System; 
    using System.IO; 
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    /// Description of DCP 205 response data for TDCP205_RegisterClientToSupervisorResp. .        This function is used to register a client with the supervisor. In the future this function        will contain access levels, pin codes, synchronization of time etc.

    [Brimeto.Types.ResponseAttribute()]
    [Description("This function is used to register a client with the supervisor. In the future this function will contain access levels, pin codes, synchronization of time etc.")]
    public class RegisterClientToSupervisor_Response : Brimeto.Types.Devices.DeviceResponse<RegisterClientToSupervisor_Response> {
        
        ///<summary>
        /// Data Id byte for network for this data. .        This byte in a protocol makes it possible to identify which data is coming in        in a network. No data object should have the same DataId byte in order to secure        a working network.
        ///</summary>
        public const byte Id = 9;
        /// <summary>
        /// Defaults to a zero-valued serial so an empty response still serializes a full 32-bit
        /// field.
        /// </summary>
        private TU32 supervisorSerial = new TU32();
        
        public RegisterClientToSupervisor_Response() {
        }
        
        /// <summary>
        /// Keeps the reference passed in; the serial is sent exactly as given.
        /// </summary>
        public RegisterClientToSupervisor_Response(TU32 supervisorSerial) {
            this.supervisorSerial = supervisorSerial;
        }
        
        /// <summary>
        ///  The supervisor's serial number
        /// </summary>
        [Description("The supervisor\'s serial number")]
        public TU32 SupervisorSerial {
            get {
                return this.supervisorSerial;
            }
            set {
                this.supervisorSerial = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                // Internal like its request; both halves of the registration exchange must agree
                // on this flag.
                return true;
            }
        } 
        
        /// <summary>
        ///  Overrides the Func_Id of base class.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Same value as the request's Func_Id so the two are matched as one exchange.
                return 9;
            }

        }
    
        /// <summary>
        ///  Overrides the Func_Name of base class.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "RegisterClientToSupervisor";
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
                // Matches the request's timeout of 3.
                return 3;
            }
        }
        
        /// <summary>
        /// Serialize the object to a streem.
        /// </summary>
        /// <param name="writer">The BinaryWriter object used to serialize the object.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // The serial is the whole payload, written as a single TU32.
                this.supervisorSerial.ToBinaryStream(writer);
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
                // Must mirror the write order; any field added later has to be appended on both
                // sides in the same position.
                Globals.UnPack<TU32>(reader, out supervisorSerial);
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception) {
                // Marks the message unusable before the exception escapes.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
