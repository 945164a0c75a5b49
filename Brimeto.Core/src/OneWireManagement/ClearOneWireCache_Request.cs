/*
 * Defines the request message for the ClearOneWireCache function. It has no fields, so serializing
 * writes nothing and parsing consumes nothing from the reader. Its Func_Id 1 and Func_InterfaceId
 * 24 match ClearOneWireCache_Response, so the call can be paired with its reply.
 */
namespace Brimeto.Core.OneWireManagement {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [RequestAttribute()]
    public class ClearOneWireCache_Request : DeviceRequest<ClearOneWireCache_Request> {
        
        /// <summary>
        /// Same value as Func_Id, kept as a constant so callers can match a message id without an
        /// instance.
        /// </summary>
        public const byte Id = 1;
        
        /// <summary>
        ///  Initializes a new instance of the ClearOneWireCache_Request class.
        /// </summary>
        public ClearOneWireCache_Request()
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
                return "ClearOneWireCache";
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
                return 24;
            }
        }
        
        /// <summary>
        /// Returns 3, the same timeout ClearOneWireCache_Response returns.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 3;
            }
        }
        
        /// <summary>
        /// Writes no bytes, because the request is described entirely by its function and interface
        /// ids.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch (Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// Reads nothing from the reader and sets Parsed to Ok. Setting Parsed is the only
        /// statement inside the try.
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
