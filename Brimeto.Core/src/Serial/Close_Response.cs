/*
 * Defines the empty reply to Close_Request. It shares the request's function id 2, interface id
 * 23, name and timeout, so the reply can be matched to the request. It carries no fields:
 * serializing writes nothing, and parsing reads nothing before setting Parsed to Ok.
 */
namespace Brimeto.Core.Serial {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    
    [ResponseAttribute()]
    [Description("Close a serial port")]
    public class Close_Response : DeviceResponse<Close_Response> {
        
        /// <summary>
        /// Same as Func_Id and as Close_Request.Id.
        /// </summary>
        public const byte Id = 2;
        
        /// <summary>
        ///  Initializes a new instance of the Close_Response class.
        /// </summary>
        public Close_Response()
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
        /// Mirrors Close_Request's timeout of 2.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 2;
            }
        }
        
        /// <summary>
        /// Writes no bytes, since the reply has no fields.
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
