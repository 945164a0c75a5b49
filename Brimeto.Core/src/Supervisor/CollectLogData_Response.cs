namespace Brimeto.Core.Supervisor {
    using System; 
    using System.IO; 
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using System.ComponentModel;
    using Brimeto.Core.FileTransfer; 
    
    
    /// Description of DCP 205 response data for TDCP205_CollectLogDataResp. .        This command tells the supervisor to collect all available logdata from all        devices into a compressed tar archive.

    [Brimeto.Types.ResponseAttribute()]
    [Description("This command tells the supervisor to collect all available logdata from all devices into a compressed tar archive.")]
    public class CollectLogData_Response : Brimeto.Types.Devices.DeviceResponse<CollectLogData_Response> {
        
        ///<summary>
        /// Data Id byte for network for this data. .        This byte in a protocol makes it possible to identify which data is coming in        in a network. No data object should have the same DataId byte in order to secure        a working network.
        ///</summary>
        public const byte Id = 14;
        /// <summary>
        /// Empty until set; the path is relative to fileArea, not absolute.
        /// </summary>
        private TStringA fileName = new TStringA();
        /// <summary>
        /// Defaults to None, so a default response points to no file area.
        /// </summary>
        private FileArea fileArea = FileArea.None;
        
        public CollectLogData_Response() {
        }
        
        /// <summary>
        /// Both values are needed together to locate the archive.
        /// </summary>
        public CollectLogData_Response(TStringA fileName, FileArea fileArea) {
            this.fileName = fileName;
            this.fileArea = fileArea;
        }
        
        /// <summary>
        ///  The file name of the compressed archive including log data. The filename includes path relative to the FileArea
        /// </summary>
        [Description("The file name of the compressed archive including log data. The filename includes path relative to the FileArea")]
        public TStringA FileName {
            get {
                return this.fileName;
            }
            set {
                this.fileName = value;
            }
        }
        
        /// <summary>
        ///  Predefined file area where the compressed archive is stored.
        /// </summary>
        [Description("Predefined file area where the compressed archive is stored.")]
        public FileArea FileArea {
            get {
                return this.fileArea;
            }
            set {
                this.fileArea = value;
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
                // Same long timeout as the request so the reply is not dropped while the archive
                // is built.
                return 30;
            }
        }
        
        /// <summary>
        /// Serialize the object to a streem.
        /// </summary>
        /// <param name="writer">The BinaryWriter object used to serialize the object.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Name first, then area; the parser must read them in this order.
                this.fileName.ToBinaryStream(writer);
                // The area enum is written with the shared enum helper, which decides its width.
                CalrivoSerializeRoot.WriteEnum<FileArea>(this.fileArea, writer);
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
                // The string length is taken from the stream; count is not checked against it.
                Globals.UnPack<TStringA>(reader, out fileName);
                // The area is cast back from the value read; it is not checked against the defined
                // FileArea members.
                this.fileArea = ((FileArea)(CalrivoSerializeRoot.ReadEnum<FileArea>(reader)));
                // Marked Ok only after both fields are read.
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception) {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
