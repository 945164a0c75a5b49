/*
 * Defines the empty reply to Open_Request, sharing its function id 1, interface id 23, name and
 * timeout of 2. It returns no data, so writing emits no bytes and parsing reads none before
 * setting Parsed to Ok.
 */
namespace Brimeto.Core.Serial {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    
    [ResponseAttribute()]
    [Description("Open a serial port")]
    public class Open_Response : DeviceResponse<Open_Response> {
        
        /// <summary>
        /// Equals Func_Id and Open_Request.Id. Close uses 2 on the same interface.
        /// </summary>
        public const byte Id = 1;
        
        /// <summary>
        ///  Initializes a new instance of the Open_Response class.
        /// </summary>
        public Open_Response()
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
                return "Open";
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
                return 23;
            }
        }
        
        /// <summary>
        /// Same timeout of 2 as Open_Request and the Close pair.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 2;
            }
        }
        
        /// <summary>
        /// No fields to write.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch (Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// Reads nothing from the reader and marks the reply Ok.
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
