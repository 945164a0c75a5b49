namespace Brimeto.Sally.DataTransfer
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Reply to Open_Request. It shares interface 8 and function id 1 with the request and returns
    /// the file name and total size.
    /// </summary>
    [Response()]
    public class Open_Response : DeviceResponse<Open_Response>
    {
        /// <summary>
        /// Function Id
        /// </summary>
        public const byte Id = 1; 

        /// <summary>
        /// There are no storage, folder or mode fields. Only the file name and the 64-bit size,
        /// split into two halves, travel back.
        /// </summary>
        private TStringA _File;
        private TU32 _TotalSizeLw;
        private TU32 _TotalSizeHw;

        /// <summary>
        /// A default response has an empty name and a zero size, so serialising it never meets a
        /// null field.
        /// </summary>
        public Open_Response()
        {
            _File = new TStringA();
            _TotalSizeLw = new TU32();
            _TotalSizeHw = new TU32();
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="totalSizeLw">Gives the low word of the total size of the datatransfer</param>
        /// <param name="totalSizeHw">Gives the high word (msb) of the total size of the datatransfer</param>
        public Open_Response(TStringA file, TU32 totalSizeLw, TU32 totalSizeHw)
        {
            // The references are kept as given. A null argument surfaces only when ToBinaryStream
            // is called.
            _File = file;
            _TotalSizeLw = totalSizeLw;
            _TotalSizeHw = totalSizeHw;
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
                // The file name comes first, followed by the low and then the high size half. The
                // parser relies on this order.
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
                // Reads back in the write order. The two size halves are the same type, so
                // swapping them would go unnoticed except in the value.
                Globals.UnPack(reader, out _File);
                Globals.UnPack(reader, out _TotalSizeLw);
                Globals.UnPack(reader, out _TotalSizeHw);
                // Reached only after all three fields have been unpacked.
                Parsed = ParsedStatus.Accepted;
            }
            catch (Exception)
            {
                // On failure, the status is set before rethrowing. Any field already read keeps
                // its new value.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
