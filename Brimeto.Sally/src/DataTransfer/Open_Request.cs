namespace Brimeto.Sally.DataTransfer
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Request to open a file on the device on interface 8, function 1. It is answered by
    /// Open_Response, which uses the same ids.
    /// </summary>
    [Request()]
    public class Open_Request : DeviceRequest<Open_Request>
    {
        /// <summary>
        /// Function Id
        /// </summary>
        public const byte Id = 1; 

        /// <summary>
        /// On the wire, the two enums are written through CalrivoSerializeRoot and the other
        /// fields through their own ToBinaryStream. The order below is fixed by the protocol.
        /// </summary>
        private StorageType _StorageType;
        private TStringA _Folder;
        private TStringA _File;
        private Mode _Mode;
        /// <summary>
        /// The total size is split into a low and a high TU32. For example, Lw = 100 and Hw = 0
        /// mean 100 bytes. Its documented meaning applies only when Mode is Write.
        /// </summary>
        private TU32 _TotalSizeLw;
        private TU32 _TotalSizeHw;

        /// <summary>
        /// Defaults to Flash storage and Read mode with empty names and a zero size. A default
        /// request therefore asks to read an unnamed file.
        /// </summary>
        public Open_Request()
        {
            _StorageType = StorageType.Flash;
            _Folder = new TStringA();
            _File = new TStringA();
            _Mode = Mode.Read;
            _TotalSizeLw = new TU32();
            _TotalSizeHw = new TU32();
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="folder">Handle to folder containing file requested.</param>
        /// <param name="mode">Read/Write operation.</param>
        /// <param name="totalSizeLw">Only valid if mode == Write. Gives the low word of the total size of the datatransfer intended</param>
        /// <param name="totalSizeHw">Only valid if mode == Write. Gives the high word (msb) of the total size of the datatransfer intended</param>
        public Open_Request(StorageType storageType, TStringA folder, TStringA file, Mode mode, TU32 totalSizeLw, TU32 totalSizeHw)
        {
            // The arguments are stored without checks. Size fields passed for a Read request are
            // still sent as given.
            _StorageType = storageType;
            _Folder = folder;
            _File = file;
            _Mode = mode;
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
        /// Handle to folder containing file requested.
        /// </summary>
        [Description("Handle to folder containing file requested.")]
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

        /// <summary>
        /// Read/Write operation.
        /// </summary>
        [Description("Read/Write operation.")]
        public Mode Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                _Mode = value;
            }
        }

        /// <summary>
        /// Only valid if mode == Write. Gives the low word of the total size of the datatransfer intended
        /// </summary>
        [Description("Only valid if mode == Write. Gives the low word of the total size of the datatransfer intended")]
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

        /// <summary>
        /// Only valid if mode == Write. Gives the high word (msb) of the total size of the datatransfer intended
        /// </summary>
        [Description("Only valid if mode == Write. Gives the high word (msb) of the total size of the datatransfer intended")]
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
                return 1;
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
                return "Open";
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
                // Zero is handed on unchanged. How a zero timeout is treated is up to whatever
                // reads DefaultTimeOut.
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
                // The storage type comes first. ParseBinaryStream reads it back with the matching
                // ReadEnum, so both sides must use the same enum width.
                CalrivoSerializeRoot.WriteEnum<StorageType>(_StorageType, writer);
                _Folder.ToBinaryStream(writer);
                _File.ToBinaryStream(writer);
                // Mode is sent after both names and before the size. Moving it would shift the
                // size fields on the wire.
                CalrivoSerializeRoot.WriteEnum<Mode>(_Mode, writer);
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
                // ReadEnum's result is cast back to StorageType. A value outside the enum's
                // members is still stored, because nothing here range-checks it.
                _StorageType = (StorageType)CalrivoSerializeRoot.ReadEnum<StorageType>(reader);
                // The string fields are unpacked in the same order they were written: folder, then
                // file.
                Globals.UnPack(reader, out _Folder);
                Globals.UnPack(reader, out _File);
                _Mode = (Mode)CalrivoSerializeRoot.ReadEnum<Mode>(reader);
                Globals.UnPack(reader, out _TotalSizeLw);
                Globals.UnPack(reader, out _TotalSizeHw);
                // Accepted only after the high size half has been read, which is the last field in
                // the stream.
                Parsed = ParsedStatus.Accepted;
            }
            catch (Exception)
            {
                // Fields read before the exception keep their new values. The status records that
                // the request is incomplete.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
