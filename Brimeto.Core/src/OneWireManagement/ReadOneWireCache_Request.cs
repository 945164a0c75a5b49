/*
 * Defines the request for the ReadOneWireCache function, function id 2 on interface 24. It asks
 * for the cached OneWire data and carries no payload of its own. Writing emits nothing, and
 * parsing reads nothing before marking the message Ok. The data itself comes back in
 * ReadOneWireCache_Response.
 */
namespace Brimeto.Core.OneWireManagement {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [RequestAttribute()]
    [Description("Read out the cached OneWire data.")]
    public class ReadOneWireCache_Request : DeviceRequest<ReadOneWireCache_Request> {
        
        /// <summary>
        /// Matches Func_Id. ClearOneWireCache uses 1 on the same interface, so this pair of ids
        /// tells the two functions apart.
        /// </summary>
        public const byte Id = 2;
        
        /// <summary>
        ///  Initializes a new instance of the ReadOneWireCache_Request class.
        /// </summary>
        public ReadOneWireCache_Request()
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
                return 2;
            }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name {
            get {
                return "ReadOneWireCache";
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
                return 24;
            }
        }
        
        /// <summary>
        /// Returns 0, unlike ClearOneWireCache_Request's 3. ReadOneWireCache_Response returns the
        /// same 0.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }
        
        /// <summary>
        /// Empty body: the request consists only of its ids.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch (Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// Reads nothing from the reader and sets Parsed to Ok.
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
