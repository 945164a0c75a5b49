namespace Brimeto.Core.Supervisor {
    using System; 
    using System.IO; 
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// Description of DCP 205 Parameter for TDCP205_GetTrafficSettingsReq. .        Read out the traffic log settings of the system

    [Brimeto.Types.RequestAttribute()]
    [Description("Read out the traffic log settings of the system")]
    public class GetTrafficSettings_Request : Brimeto.Types.Devices.DeviceRequest<GetTrafficSettings_Request> {
        
        ///<summary>
        /// Data Id byte for network for this data. .        This byte in a protocol makes it possible to identify which data is coming in        in a network. No data object should have the same DataId byte in order to secure        a working network.
        ///</summary>
        public const byte Id = 13;
        
        /// <summary>
        /// Takes no arguments; it reads back all current traffic log settings.
        /// </summary>
        public GetTrafficSettings_Request() {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                // Sent as normal traffic like the rest of the logging messages.
                return false;
            }
        } 
        
        /// <summary>
        ///  Overrides the Func_Id of base class.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Id 13 pairs with GetTrafficSettings_Response.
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
                // Shortest timeout in this group, since it only reads stored settings.
                return 1;
            }
        }
        
        /// <summary>
        /// Serialize the object to a streem.
        /// </summary>
        /// <param name="writer">The BinaryWriter object used to serialize the object.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            // Empty payload; there is nothing to filter by.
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
                // Always succeeds; count is ignored.
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception) {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
