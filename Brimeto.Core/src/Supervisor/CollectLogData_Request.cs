namespace Brimeto.Core.Supervisor {
    using System; 
    using System.IO; 
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// Description of DCP 205 Parameter for TDCP205_CollectLogDataReq. .        This command tells the supervisor to collect all available logdata from all        devices into a compressed tar archive.

    [Brimeto.Types.RequestAttribute()]
    [Description("This command tells the supervisor to collect all available logdata from all devices into a compressed tar archive.")]
    public class CollectLogData_Request : Brimeto.Types.Devices.DeviceRequest<CollectLogData_Request> {
        
        ///<summary>
        /// Data Id byte for network for this data. .        This byte in a protocol makes it possible to identify which data is coming in        in a network. No data object should have the same DataId byte in order to secure        a working network.
        ///</summary>
        public const byte Id = 14;
        
        /// <summary>
        /// No parameters; the request gathers log data from all devices.
        /// </summary>
        public CollectLogData_Request() {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                // Not internal, though the work happens inside the supervisor.
                return false;
            }
        } 
        
        /// <summary>
        ///  Overrides the Func_Id of base class.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Id 14 pairs with CollectLogData_Response.
                return 14;
            }

        }
    
        /// <summary>
        ///  Overrides the Func_Name of base class.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "CollectLogData";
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
                // Longest timeout in this group, because the reply waits on collecting and
                // compressing the logs.
                return 30;
            }
        }
        
        /// <summary>
        /// Serialize the object to a streem.
        /// </summary>
        /// <param name="writer">The BinaryWriter object used to serialize the object.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            // Empty body; which devices to collect from is not chosen by the client.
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
