namespace Brimeto.Core.Supervisor {
    using System; 
    using System.IO; 
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// Description of DCP 205 Parameter for TDCP205_GetCapabilitiesReq. .        This command is used to get the capabilities of the supervisor.

    [Obsolete//This command should instead use the version of the supervisor to get the capabilites from the device it is connected to.
    ]
    [Brimeto.Types.RequestAttribute()]
    public class GetCapabilities_Request : Brimeto.Types.Devices.DeviceRequest<GetCapabilities_Request> {
        
        ///<summary>
        /// Data Id byte for network for this data. .        This byte in a protocol makes it possible to identify which data is coming in        in a network. No data object should have the same DataId byte in order to secure        a working network.
        ///</summary>
        public const byte Id = 15;
        
        /// <summary>
        /// Marked obsolete; using it produces compiler warnings.
        /// </summary>
        public GetCapabilities_Request() {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                // Routed like the other non-internal supervisor messages.
                return false;
            }
        } 
        
        /// <summary>
        ///  Overrides the Func_Id of base class.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Id 15; no paired response is shown here.
                return 15;
            }

        }
    
        /// <summary>
        ///  Overrides the Func_Name of base class.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "GetCapabilities";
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
                // Short reply wait.
                return 2;
            }
        }
        
        /// <summary>
        /// Serialize the object to a streem.
        /// </summary>
        /// <param name="writer">The BinaryWriter object used to serialize the object.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            // Empty payload.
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
                // Nothing to read; count is ignored.
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception) {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
