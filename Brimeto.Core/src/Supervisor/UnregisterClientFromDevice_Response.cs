namespace Brimeto.Core.Supervisor {
    using System; 
    using System.IO; 
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// Description of DCP 205 response data for TDCP205_UnregisterClientFromDeviceResp. .        This command is used to unregister a client from a specific device. .        Supervisor will internaly save which device the client is regestered to since the        client can not access specific devices. If a client send a command to a device the        supervisor will chech if the client is regestered to the device and only if the        client is regestered to the device the client is allowed to control it. If a command         is sent by a client to a device the client is not registered to then an internal error        is sent to the client from the supervisor.

    [Brimeto.Types.ResponseAttribute()]
    [Description("This command is used to unregister a client from a specific device.")]
    public class UnregisterClientFromDevice_Response : Brimeto.Types.Devices.DeviceResponse<UnregisterClientFromDevice_Response> {
        
        ///<summary>
        /// Data Id byte for network for this data. .        This byte in a protocol makes it possible to identify which data is coming in        in a network. No data object should have the same DataId byte in order to secure        a working network.
        ///</summary>
        public const byte Id = 6;
        
        /// <summary>
        /// Creates a response with no payload; it is complete as constructed and needs no fields
        /// set before sending.
        /// </summary>
        public UnregisterClientFromDevice_Response() {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                // Plain client-facing message; the request/response pair for this function is not
                // routed as internal traffic.
                return false;
            }
        } 
        
        /// <summary>
        ///  Overrides the Func_Id of base class.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Must match the Id constant above; both identify this message on the wire and a
                // mismatch would route replies to the wrong handler.
                return 6;
            }

        }
    
        /// <summary>
        ///  Overrides the Func_Name of base class.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "UnregisterClientFromDevice";
            }

        }
    
        /// <summary>
        ///  Overrides the Func_InterfaceId of base class.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // Interface 255 is shared by every supervisor message in this group, so Func_Id
                // alone tells them apart within it.
                return 255;
            }

        }
    
        /// <summary>
        ///  Overrides the DefaultTimeOut of base class.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // Default wait for a reply before the exchange times out.
                return 4;
            }
        }
        
        /// <summary>
        /// Serialize the object to a streem.
        /// </summary>
        /// <param name="writer">The BinaryWriter object used to serialize the object.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            // The response carries no payload, so nothing is written and the frame body is empty.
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
                // No bytes are read; count is ignored and any trailing bytes stay unread in the
                // stream.
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception) {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
