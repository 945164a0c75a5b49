namespace Brimeto.Core.InstrumentConnect {
    using Brimeto.Devices;
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.ConnectionInterface;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Empty reply to Prepare_Request. Its function id, interface id and timeout must match the
    /// request's.
    /// </summary>
    [ResponseAttribute()]
    public class Prepare_Response : DeviceResponse<Prepare_Response> {
        
        public const byte Id = 1;
        
        /// <summary>
        ///  Initializes a new instance of the Prepare_Response class.
        /// </summary>
        public Prepare_Response()
        {
        }
        
        [DefaultValueAttribute(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_Id {
            get {
                return 1;
            }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name {
            get {
                return "Prepare";
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
                return 252;
            }
        }
        
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 3;
            }
        }
        
        /// <summary>
        /// Writes nothing, because the response has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch (Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// Reads nothing and always marks Ok. The count argument is not used, and any bytes that
        /// follow stay in the reader.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Ok
                this.Parsed = ParsedStatus.Ok;
            } catch (Exception) {
                // Error
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
