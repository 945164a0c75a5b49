/*
 * Defines the empty reply to ClearOneWireCache_Request. It shares the request's function id 1,
 * interface id 24, name and timeout, so the two can be paired. With no fields, the reply only
 * signals that the call was answered: writing emits no bytes, and parsing reads none before
 * marking the message Ok.
 */
namespace Brimeto.Core.OneWireManagement {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [ResponseAttribute()]
    public class ClearOneWireCache_Response : DeviceResponse<ClearOneWireCache_Response> {
        
        /// <summary>
        /// Equals Func_Id and the Id of ClearOneWireCache_Request, so the id alone does not tell
        /// request from reply.
        /// </summary>
        public const byte Id = 1;
        
        /// <summary>
        ///  Initializes a new instance of the ClearOneWireCache_Response class.
        /// </summary>
        public ClearOneWireCache_Response()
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
        
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 3;
            }
        }
        
        /// <summary>
        /// Writes nothing, since the reply has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch (Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// Ignores the reader and count, and sets Parsed to Ok.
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
