namespace Brimeto.Core.Supervisor {
    using System; 
    using System.IO; 
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// Description of DCP 205 response data for TDCP205_GetClientInfoResp.        Retreive list of attached clients.

    [Brimeto.Types.ResponseAttribute()]
    [Description("Retreive list of attached clients.")]
    public class GetClientInfo_Response : Brimeto.Types.Devices.DeviceResponse<GetClientInfo_Response> {
        
        ///<summary>
        /// Data Id byte for network for this data. .        This byte in a protocol makes it possible to identify which data is coming in        in a network. No data object should have the same DataId byte in order to secure        a working network.
        ///</summary>
        public const byte Id = 11;
        /// <summary>
        /// Starts as an empty array so a default response serializes zero clients instead of
        /// failing on null.
        /// </summary>
        private TArray<ClientInfo> clients = new TArray<ClientInfo>();
        
        public GetClientInfo_Response() {
        }
        
        /// <summary>
        /// Keeps the array passed in; no copy is made here.
        /// </summary>
        public GetClientInfo_Response(TArray<ClientInfo> clients) {
            this.clients = clients;
        }
        
        /// <summary>
        ///  A list with client info for all matching clients.
        /// </summary>
        [Description("A list with client info for all matching clients.")]
        public ClientInfo[] Clients {
            get {
                // Returned through a conversion from TArray to ClientInfo[]; whether it copies
                // depends on that conversion.
                return this.clients;
            }
            set {
                // Assignment converts the plain array back into a TArray.
                this.clients = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                // Client list replies are handled as ordinary traffic.
                return false;
            }
        } 
        
        /// <summary>
        ///  Overrides the Func_Id of base class.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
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
                return 3;
            }
        }
        
        /// <summary>
        /// Serialize the object to a streem.
        /// </summary>
        /// <param name="writer">The BinaryWriter object used to serialize the object.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // The array writes its own element count and items, so an empty list still yields
                // a valid payload.
                this.clients.ToBinaryStream(writer);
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
                // Element layout comes from ClientInfo's own parser; a change there changes this
                // message's format.
                Globals.UnPack<TArray<ClientInfo>>(reader, out clients);
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception) {
                // A bad element count or truncated item lands here.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
