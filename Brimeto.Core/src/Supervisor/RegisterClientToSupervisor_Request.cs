namespace Brimeto.Core.Supervisor {
    using System; 
    using System.IO; 
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    /// Description of DCP 205 Parameter for TDCP205_RegisterClientToSupervisorReq. .        This function is used to register a client with the supervisor. In the future this function        will contain access levels, pin codes, synchronization of time etc.

    [Brimeto.Types.RequestAttribute()]
    [Description("This function is used to register a client with the supervisor. In the future this function will contain access levels, pin codes, synchronization of time etc.")]
    public class RegisterClientToSupervisor_Request : Brimeto.Types.Devices.DeviceRequest<RegisterClientToSupervisor_Request> {
        
        ///<summary>
        /// Data Id byte for network for this data. .        This byte in a protocol makes it possible to identify which data is coming in        in a network. No data object should have the same DataId byte in order to secure        a working network.
        ///</summary>
        public const byte Id = 9;
        /// <summary>
        /// Starts as an empty string so serializing an instance built with the default constructor
        /// never dereferences null.
        /// </summary>
        private TStringA clientName = new TStringA();
        
        public RegisterClientToSupervisor_Request() {
        }
        
        /// <summary>
        /// Stores the given instance as is; later changes to that object show up in this request.
        /// </summary>
        public RegisterClientToSupervisor_Request(TStringA clientName) {
            this.clientName = clientName;
        }
        
        /// <summary>
        ///  Name of client regestring with supervisor.
        /// </summary>
        [Description("Name of client regestring with supervisor.")]
        public TStringA ClientName {
            get {
                return this.clientName;
            }
            set {
                this.clientName = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                // Marked internal, unlike most messages here; registration is handled by the
                // supervisor itself rather than passed on to a device.
                return true;
            }
        } 
        
        /// <summary>
        ///  Overrides the Func_Id of base class.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Must equal the Id constant; the response uses the same value so the reply pairs
                // with this request.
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
                // Reply is awaited for this many timeout units before registration counts as
                // failed.
                return 3;
            }
        }
        
        /// <summary>
        /// Serialize the object to a streem.
        /// </summary>
        /// <param name="writer">The BinaryWriter object used to serialize the object.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Payload is only the client name; its length prefix or terminator is whatever
                // TStringA writes.
                this.clientName.ToBinaryStream(writer);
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
                // Reads the name back with the same TStringA layout used by ToBinaryStream; count
                // is not checked against the bytes consumed.
                Globals.UnPack<TStringA>(reader, out clientName);
                // Set only after the read succeeds, so a short stream leaves Parsed at Error.
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception) {
                // Status is recorded before rethrowing so a caller that catches the exception can
                // still inspect why parsing stopped.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
