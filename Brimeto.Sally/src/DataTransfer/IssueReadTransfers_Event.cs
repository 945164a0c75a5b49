namespace Brimeto.Sally.DataTransfer
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Sent by the client to ask the server for a file read in numbered packets. It shares
    /// interface 8 with the other transfer messages and uses function id 1.
    /// </summary>
    [ClientEvent()]
    public class IssueReadTransfers_Event : DeviceEventFromClient<IssueReadTransfers_Event>
    {
        /// <summary>
        /// Function Id
        /// </summary>
        public const byte Id = 1; 

        /// <summary>
        /// The low and high halves together form a 64-bit file offset. For example, Hw = 1 and Lw =
        /// 16 give 4294967312. The offset also identifies the transfer.
        /// </summary>
        private TU32 _OffsetLw;
        private TU32 _OffsetHw;
        private TU32 _PacketSize;
        private TU32 _PacketsInTransfer;

        /// <summary>
        /// Every field starts as a fresh TU32, so ToBinaryStream can run on a default instance
        /// without meeting a null field.
        /// </summary>
        public IssueReadTransfers_Event()
        {
            _OffsetLw = new TU32();
            _OffsetHw = new TU32();
            _PacketSize = new TU32();
            _PacketsInTransfer = new TU32();
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="offsetLw">Fileposition for the first packet (number 0)  in the current Transfer. 
        /// The offset also serves as an id for the current transfer,
        /// it consists of  64 bts (low word + high word)</param>
        /// <param name="offsetHw">Fileposition for the first packet (number 0)  in the current
        /// Transfer. The offset also serves as an id for the current transfer,
        /// it consists of  64 bts (low word + high word)</param>
        /// <param name="packetSize">Number of bytes in this packet</param>
        /// <param name="packetsInTransfer">The total number of ReadTransferEvents to be sent from server for this transfer</param>
        public IssueReadTransfers_Event(TU32 offsetLw, TU32 offsetHw, TU32 packetSize, TU32 packetsInTransfer)
        {
            // The arguments are stored as given, with no copy and no null check. A null argument
            // only fails later, when the message is serialised.
            _OffsetLw = offsetLw;
            _OffsetHw = offsetHw;
            _PacketSize = packetSize;
            _PacketsInTransfer = packetsInTransfer;
        }

        /// <summary>
        /// Fileposition for the first packet (number 0)  in the current Transfer. 
        /// The offset also serves as an id for the current transfer,
        /// it consists of  64 bts (low word + high word)
        /// </summary>
        [Description("Fileposition for the first packet (number 0)  in the current Transfer. \nThe offset also serves as an id for the current transfer,\nit consists of  64 bts (low word + high word)")]
        public TU32 OffsetLw
        {
            get
            {
                return _OffsetLw;
            }
            set
            {
                _OffsetLw = value;
            }
        }

        /// <summary>
        /// Fileposition for the first packet (number 0)  in the current
        /// Transfer. The offset also serves as an id for the current transfer,
        /// it consists of  64 bts (low word + high word)
        /// </summary>
        [Description("Fileposition for the first packet (number 0)  in the current\nTransfer. The offset also serves as an id for the current transfer,\nit consists of  64 bts (low word + high word)")]
        public TU32 OffsetHw
        {
            get
            {
                return _OffsetHw;
            }
            set
            {
                _OffsetHw = value;
            }
        }

        /// <summary>
        /// Number of bytes in this packet
        /// </summary>
        [Description(@"Number of bytes in this packet")]
        public TU32 PacketSize
        {
            get
            {
                return _PacketSize;
            }
            set
            {
                _PacketSize = value;
            }
        }

        /// <summary>
        /// The total number of ReadTransferEvents to be sent from server for this transfer
        /// </summary>
        [Description(@"The total number of ReadTransferEvents to be sent from server for this transfer")]
        public TU32 PacketsInTransfer
        {
            get
            {
                return _PacketsInTransfer;
            }
            set
            {
                _PacketsInTransfer = value;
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
                // Must equal the Id constant. IssueWriteTransfers uses 2 on the same interface, so
                // the two messages cannot share an id.
                return 1;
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
        /// Gets the func_ name.
        /// </summary>
        /// <value>The func_ name.</value>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "IssueReadTransfers";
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
                // Interface 8 is shared by the Open, Close and transfer messages. Only the
                // function id tells them apart.
                return 8;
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
                // The wire order is offset low half, offset high half, packet size, packet count.
                // ParseBinaryStream must read in exactly this order, because the fields carry no
                // tags.
                _OffsetLw.ToBinaryStream(writer);
                _OffsetHw.ToBinaryStream(writer);
                _PacketSize.ToBinaryStream(writer);
                _PacketsInTransfer.ToBinaryStream(writer);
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
                // Reads the fields back in the same order ToBinaryStream writes them. Swapping any
                // two lines would silently mix up same-typed values.
                Globals.UnPack(reader, out _OffsetLw);
                Globals.UnPack(reader, out _OffsetHw);
                Globals.UnPack(reader, out _PacketSize);
                Globals.UnPack(reader, out _PacketsInTransfer);
                // Set only after all four fields have been read. A short stream throws before the
                // instance can be marked accepted.
                Parsed = ParsedStatus.Accepted;
            }
            catch (Exception)
            {
                // On failure, fields that were already unpacked keep their new values while the
                // rest keep their old ones. The status is the only reliable signal.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
