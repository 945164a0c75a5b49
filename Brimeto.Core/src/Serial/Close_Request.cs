/*
 * Defines the request that closes a serial port, function id 2 on interface 23, carrying only the
 * port id. ToBinaryStream writes the port, and ParseBinaryStream reads it back. Close_Response is
 * the matching empty reply.
 */
namespace Brimeto.Core.Serial {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    
    [RequestAttribute()]
    [Description("Close a serial port")]
    public class Close_Request : DeviceRequest<Close_Request> {
        
        /// <summary>
        /// Equals Func_Id. Open_Request uses 1 on the same interface.
        /// </summary>
        public const byte Id = 2;
        
        /// <summary>
        /// Serial port id
        /// </summary>
        TU8 port;
        
        /// <summary>
        ///  Initializes a new instance of the Close_Request class.
        /// </summary>
        public Close_Request()
        {
            // A fresh TU8 keeps the field non-null for a request built with this constructor and
            // filled in later through Port.
            this.port = new TU8();
        }
        
        /// <summary>
        /// Stores the given port instance without a null check.
        /// </summary>
        public Close_Request(TU8 port) {
            this.port = port;
        }
        
        /// <summary>
        /// Serial port id
        /// </summary>
        [DescriptionAttribute("Serial port id")]
        public TU8 Port {
            get {
                return this.port;
            }
            set {
                this.port = value;
            }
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
                return 2;
            }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name {
            get {
                return "Close";
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
                return 23;
            }
        }
        
        /// <summary>
        /// Returns 2, the same value Open_Request, Open_Response and Close_Response use.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 2;
            }
        }
        
        /// <summary>
        /// The port id is the whole payload.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                this.port.ToBinaryStream(writer);
            } catch (Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// Reads the single port field. Any failure marks the message Error and rethrows.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                reader.UnPack(out this.port);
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
