namespace Brimeto.Sally.DataTransfer
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Request to close a file on interface 8, function 2. It has the same layout as Open_Request
    /// without the Mode field.
    /// </summary>
    [Request()]
    public class Close_Request : DeviceRequest<Close_Request>
    {
        /// <summary>
        /// Function Id
        /// </summary>
        public const byte Id = 2; 

        /// <summary>
        /// With no mode field, the size halves follow the file name directly. This is one enum
        /// fewer than Open_Request on the wire.
        /// </summary>
        private StorageType _StorageType;
        private TStringA _Folder;
        private TStringA _File;
        private TU32 _TotalSizeLw;
        private TU32 _TotalSizeHw;

        /// <summary>
        /// Defaults match Open_Request: Flash storage, empty names and a zero size.
        /// </summary>
        public Close_Request()
        {
            _StorageType = StorageType.Flash;
            _Folder = new TStringA();
            _File = new TStringA();
            _TotalSizeLw = new TU32();
            _TotalSizeHw = new TU32();
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="folder">Handle to folder containing the requested file.</param>
        public Close_Request(StorageType storageType, TStringA folder, TStringA file, TU32 totalSizeLw, TU32 totalSizeHw)
        {
            // The arguments are stored unchecked and by reference.
            _StorageType = storageType;
            _Folder = folder;
            _File = file;
            _TotalSizeLw = totalSizeLw;
            _TotalSizeHw = totalSizeHw;
        }

        [Description(null)]
        public StorageType StorageType
        {
            get
            {
                return _StorageType;
            }
            set
            {
                _StorageType = value;
            }
        }

        /// <summary>
        /// Handle to folder containing the requested file.
        /// </summary>
        [Description("Handle to folder containing the requested file.")]
        public TStringA Folder
        {
            get
            {
                return _Folder;
            }
            set
            {
                _Folder = value;
            }
        }

        [Description(null)]
        public TStringA File
        {
            get
            {
                return _File;
            }
            set
            {
                _File = value;
            }
        }

        [Description(null)]
        public TU32 TotalSizeLw
        {
            get
            {
                return _TotalSizeLw;
            }
            set
            {
                _TotalSizeLw = value;
            }
        }

        [Description(null)]
        public TU32 TotalSizeHw
        {
            get
            {
                return _TotalSizeHw;
            }
            set
            {
                _TotalSizeHw = value;
            }
        }


        /// <summary>
        /// Is Internal. Default is false
        /// </summary>
        [DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the func_ id.
        /// </summary>
        /// <value>The func_ id.</value>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Gets the func_ name.
        /// </summary>
        /// <value>The func_ name.</value>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "Close";
            }
        }

        /// <summary>
        /// Gets the func_ interface id.
        /// </summary>
        /// <value>The func_ interface id.</value>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 8;
            }
        }

        /// <summary>
        /// Gets the default time out.
        /// </summary>
        /// <value>The default time out.</value>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Return current class as a binary stream.
        /// When sending a parameter's value "72 F7" the values will be serialiased
        /// as follows "01001110 11101111" the lsb will travel on the least significant net.
        /// For example: TE8.ToBinaryStream(twr, 0x54); will result in a binary stream "00101010"
        /// </summary>
        /// <exception cref="Exception">If there is a problem serialising the current class as a binary stream.</exception>
        /// <param name="writer">Binary writer.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Written in the order storage type, folder, file, size low, size high. Parsing
                // must keep the same sequence.
                CalrivoSerializeRoot.WriteEnum<StorageType>(_StorageType, writer);
                _Folder.ToBinaryStream(writer);
                _File.ToBinaryStream(writer);
                _TotalSizeLw.ToBinaryStream(writer);
                _TotalSizeHw.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read from a binary source and populate the current class instance values.
        /// </summary>
        /// <note>
        ///  Each byte will start off with the msb. This means that it does not have
        ///  to have a byte alignment.
        /// </note>
        /// <param name="reader">Binary reader.</param>
        /// <param name="count">Used to decode stack less than 8 nets wide, each
        /// bus will then start on the top with its msb.</param>
        /// <exception cref="Exception">If there is a problem parsing binary stream.</exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The enum is cast without a range check, so unknown values pass through as they
                // are.
                _StorageType = (StorageType)CalrivoSerializeRoot.ReadEnum<StorageType>(reader);
                Globals.UnPack(reader, out _Folder);
                Globals.UnPack(reader, out _File);
                Globals.UnPack(reader, out _TotalSizeLw);
                Globals.UnPack(reader, out _TotalSizeHw);
                // Accepted only once the high size half has been read.
                Parsed = ParsedStatus.Accepted;
            }
            catch (Exception)
            {
                // Partial parses leave earlier fields overwritten. Check Parsed before using them.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
