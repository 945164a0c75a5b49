namespace Brimeto.Core.Supervisor {
    using System; 
    using System.IO; 
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// Description of DCP 205 Parameter for TDCP205_GetClientInfoReq.        Retreive list of attached clients.

    [Brimeto.Types.RequestAttribute()]
    [Description("Retreive list of attached clients.")]
    public class GetClientInfo_Request : Brimeto.Types.Devices.DeviceRequest<GetClientInfo_Request> {
        
        ///<summary>
        /// Data Id byte for network for this data. .        This byte in a protocol makes it possible to identify which data is coming in        in a network. No data object should have the same DataId byte in order to secure        a working network.
        ///</summary>
        public const byte Id = 11;
        /// <summary>
        /// Defaults to zero, which per the property description asks for every client.
        /// </summary>
        private TU16 clientAddress = new TU16();
        
        public GetClientInfo_Request() {
        }
        
        /// <summary>
        /// A zero address selects all clients; any other value selects one client.
        /// </summary>
        public GetClientInfo_Request(TU16 clientAddress) {
            this.clientAddress = clientAddress;
        }
        
        /// <summary>
        ///  If zero get all info for clients else get info for the client with this address.
        /// </summary>
        [Description("If zero get all info for clients else get info for the client with this address.")]
        public TU16 ClientAddress {
            get {
                return this.clientAddress;
            }
            set {
                // No range check; any 16-bit value is sent unchanged.
                this.clientAddress = value;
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
                // Id 11 pairs with GetClientInfo_Response.
                return 11;
            }

        }
    
        /// <summary>
        ///  Overrides the Func_Name of base class.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "GetClientInfo";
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
                // Reply wait, the same as for the register and unregister calls.
                return 3;
            }
        }
        
        /// <summary>
        /// Serialize the object to a streem.
        /// </summary>
        /// <param name="writer">The BinaryWriter object used to serialize the object.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // The address is the whole payload as one TU16; a zero value is sent like any
                // other.
                this.clientAddress.ToBinaryStream(writer);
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
                // Read must match the single TU16 written above.
                Globals.UnPack<TU16>(reader, out clientAddress);
                // Marked Ok only after the full field was read.
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception) {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
