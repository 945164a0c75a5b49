namespace Brimeto.Sally.DataTransfer
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// A server-side event on interface 8 with function id 2. It announces a write transfer that
    /// the client then carries out as numbered WriteTransfer packets.
    /// </summary>
    [DeviceEvent()]
    public class IssueWriteTransfers_Event : DeviceEventFromServer<IssueWriteTransfers_Event>
    {
        /// <summary>
        /// Function Id
        /// </summary>
        public const byte Id = 2; 

        /// <summary>
        /// The two TU32 halves hold one 64-bit offset, low half first. For example, Lw = 0 and Hw =
        /// 2 give 8589934592. The offset also serves as the id of the transfer.
        /// </summary>
        private TU32 _OffsetLw;
        private TU32 _OffsetHw;
        private TU32 _PacketSize;
        private TU32 _PacketsInTransfer;

        /// <summary>
        /// Every field is given a non-null default, so a freshly built event can be serialised
        /// straight away.
        /// </summary>
        public IssueWriteTransfers_Event()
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
        /// It consists of  64 bts (low word + high word)</param>
        /// <param name="offsetHw">Fileposition for the first packet (number 0)  in the current Transfer. 
        /// The offset also serves as an id for the current transfer,
        /// It consists of  64 bts (low word + high word)</param>
        /// <param name="packetSize">Number of bytes in each of the following ReadTransferEvents</param>
        /// <param name="packetsInTransfer">The total number of WriteTransferEvents to be sent from the client for this transfer</param>
        public IssueWriteTransfers_Event(TU32 offsetLw, TU32 offsetHw, TU32 packetSize, TU32 packetsInTransfer)
        {
            // The references are kept as passed, not copied. A caller changing the TU32 afterwards
            // may change this event too.
            _OffsetLw = offsetLw;
            _OffsetHw = offsetHw;
            _PacketSize = packetSize;
            _PacketsInTransfer = packetsInTransfer;
        }

        /// <summary>
        /// Fileposition for the first packet (number 0)  in the current Transfer. 
        /// The offset also serves as an id for the current transfer,
        /// It consists of  64 bts (low word + high word)
        /// </summary>
        [Description("Fileposition for the first packet (number 0)  in the current Transfer. \nThe offset also serves as an id for the current transfer,\nIt consists of  64 bts (low word + high word)")]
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
        /// Fileposition for the first packet (number 0)  in the current Transfer. 
        /// The offset also serves as an id for the current transfer,
        /// It consists of  64 bts (low word + high word)
        /// </summary>
        [Description("Fileposition for the first packet (number 0)  in the current Transfer. \nThe offset also serves as an id for the current transfer,\nIt consists of  64 bts (low word + high word)")]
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
        /// Number of bytes in each of the following ReadTransferEvents
        /// </summary>
        [Description(@"Number of bytes in each of the following ReadTransferEvents")]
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
        /// The total number of WriteTransferEvents to be sent from the client for this transfer
        /// </summary>
        [Description(@"The total number of WriteTransferEvents to be sent from the client for this transfer")]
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
                // Must match the Id constant. Id 1 on this interface already belongs to
                // IssueReadTransfers.
                return 2;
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
                return "IssueWriteTransfers";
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
                // The layout is the same as IssueReadTransfers: low half, high half, packet size,
                // packet count. The parser below depends on this exact order.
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
                // The read order mirrors the write order. The four same-typed fields cannot be
                // told apart on the wire except by position.
                Globals.UnPack(reader, out _OffsetLw);
                Globals.UnPack(reader, out _OffsetHw);
                Globals.UnPack(reader, out _PacketSize);
                Globals.UnPack(reader, out _PacketsInTransfer);
                // Reached only if every unpack returned. Any exception skips this line and goes to
                // the Failed branch.
                Parsed = ParsedStatus.Accepted;
            }
            catch (Exception)
            {
                // Fields read before the failure stay overwritten. Trust the contents only when
                // Parsed is Accepted.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
