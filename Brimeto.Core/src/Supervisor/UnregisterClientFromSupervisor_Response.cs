namespace Brimeto.Core.Supervisor {
    using System; 
    using System.IO; 
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// Description of DCP 205 response data for TDCP205_UnregisterClientFromSupervisorResp. .        This function unregisteres a client from the supervisor. The client is automatically        also unregistered from all devices.

    [Brimeto.Types.ResponseAttribute()]
    [Description("This function unregisteres a client from the supervisor. The client is automatically also unregistered from all devices.")]
    public class UnregisterClientFromSupervisor_Response : Brimeto.Types.Devices.DeviceResponse<UnregisterClientFromSupervisor_Response> {
        
        ///<summary>
        /// Data Id byte for network for this data. .        This byte in a protocol makes it possible to identify which data is coming in        in a network. No data object should have the same DataId byte in order to secure        a working network.
        ///</summary>
        public const byte Id = 10;
        
        /// <summary>
        /// Acknowledgement only; it carries no data.
        /// </summary>
        public UnregisterClientFromSupervisor_Response() {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                // Same routing as its request, which is also not internal.
                return false;
            }
        } 
        
        /// <summary>
        ///  Overrides the Func_Id of base class.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Must stay equal to the request's id 10 so the reply is matched.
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
                // Same timeout as the request so both sides use one limit.
                return 3;
            }
        }
        
        /// <summary>
        /// Serialize the object to a streem.
        /// </summary>
        /// <param name="writer">The BinaryWriter object used to serialize the object.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            // Empty payload; the reply's arrival is itself the acknowledgement.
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
                // No fields follow the header; count is ignored.
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception) {
                // Kept for symmetry with the other messages; nothing in the try block can throw.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
