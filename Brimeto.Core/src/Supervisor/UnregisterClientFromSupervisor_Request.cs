namespace Brimeto.Core.Supervisor {
    using System; 
    using System.IO; 
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// Description of DCP 205 Parameter for TDCP205_UnregisterClientFromSupervisorReq. .        This function unregisteres a client from the supervisor. The client is automatically        also unregistered from all devices.

    [Brimeto.Types.RequestAttribute()]
    [Description("This function unregisteres a client from the supervisor. The client is automatically also unregistered from all devices.")]
    public class UnregisterClientFromSupervisor_Request : Brimeto.Types.Devices.DeviceRequest<UnregisterClientFromSupervisor_Request> {
        
        ///<summary>
        /// Data Id byte for network for this data. .        This byte in a protocol makes it possible to identify which data is coming in        in a network. No data object should have the same DataId byte in order to secure        a working network.
        ///</summary>
        public const byte Id = 10;
        
        /// <summary>
        /// No fields to set; the request is sent with an empty body.
        /// </summary>
        public UnregisterClientFromSupervisor_Request() {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                // Not internal, although the register request is; unregistering passes through the
                // normal message path.
                return false;
            }
        } 
        
        /// <summary>
        ///  Overrides the Func_Id of base class.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Id 10 is shared with the matching response; ids in this group run 9 to 15.
                return 10;
            }

        }
    
        /// <summary>
        ///  Overrides the Func_Name of base class.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "UnregisterClientFromSupervisor";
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
                // Reply wait for unregistering, the same as for registering.
                return 3;
            }
        }
        
        /// <summary>
        /// Serialize the object to a streem.
        /// </summary>
        /// <param name="writer">The BinaryWriter object used to serialize the object.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            // Empty body; the supervisor identifies the client from the connection, not from data
            // in this frame.
            try {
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
                // Nothing to read, so parsing always succeeds and count is ignored.
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception) {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
