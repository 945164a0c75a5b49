namespace Brimeto.Sally.DataTransfer
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// A packet of file data for a write transfer, on interface 8 with function id 4. It is
    /// declared as coming from the server side.
    /// </summary>
    [DeviceEvent()]
    public class WriteTransfer_Event : DeviceEventFromServer<WriteTransfer_Event>
    {
        /// <summary>
        /// Function Id
        /// </summary>
        public const byte Id = 4; 

        /// <summary>
        /// The buffer sits between the packet number and the offset. The wire order follows this
        /// declaration, not the order used by ReadTransfer.
        /// </summary>
        private TU32 _PacketNumber;
        private TBlob _Buffer;
        private TU32 _OffsetLw;
        private TU32 _OffsetHw;

        /// <summary>
        /// Defaults are non-null for every field, including an empty buffer, so serialising a
        /// default event does not throw.
        /// </summary>
        public WriteTransfer_Event()
        {
            _PacketNumber = new TU32();
            _Buffer = new TBlob();
            _OffsetLw = new TU32();
            _OffsetHw = new TU32();
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="packetNumber">A number ranging from 0 to Packets</param>
        /// <param name="offsetLw">Fileposition for the first packet (number 0)  in the current Transfer. 
        /// The offset also serves as an id for the current transfer,
        /// It consists of  64 bts (low word + high word)</param>
        /// <param name="offsetHw">Fileposition for the first packet (number 0)  in the current Transfer. 
        /// The offset also serves as an id for the current transfer,
        /// It consists of  64 bts (low word + high word)</param>
        public WriteTransfer_Event(TU32 packetNumber, TBlob buffer, TU32 offsetLw, TU32 offsetHw)
        {
            // The arguments are kept by reference, with no validation of the packet number against
            // the packet count of the transfer.
            _PacketNumber = packetNumber;
            _Buffer = buffer;
            _OffsetLw = offsetLw;
            _OffsetHw = offsetHw;
        }

        /// <summary>
        /// A number ranging from 0 to Packets
        /// </summary>
        [Description("A number ranging from 0 to Packets")]
        public TU32 PacketNumber
        {
            get
            {
                return _PacketNumber;
            }
            set
            {
                _PacketNumber = value;
            }
        }

        [Description(null)]
        public TBlob Buffer
        {
            get
            {
                return _Buffer;
            }
            set
            {
                _Buffer = value;
            }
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
        /// Gets the func_ id.
        /// </summary>
        /// <value>The func_ id.</value>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                // Must match the Id constant. Changing it would clash with ReadTransfer (3) or
                // IssueWriteTransfers (2) on the same interface.
                return 4;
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
                return "WriteTransfer";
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
                // The variable-length buffer is written second, so the offset halves follow it. A
                // reader has to consume the blob before it can reach the offset.
                _PacketNumber.ToBinaryStream(writer);
                _Buffer.ToBinaryStream(writer);
                _OffsetLw.ToBinaryStream(writer);
                _OffsetHw.ToBinaryStream(writer);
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
                // Parsing follows the write order exactly. Moving the buffer read elsewhere would
                // misalign every field that follows.
                Globals.UnPack(reader, out _PacketNumber);
                Globals.UnPack(reader, out _Buffer);
                Globals.UnPack(reader, out _OffsetLw);
                Globals.UnPack(reader, out _OffsetHw);
                // Set only after the offset high half has been read, which is the last field in
                // the stream.
                Parsed = ParsedStatus.Accepted;
            }
            catch (Exception)
            {
                // Partially read fields stay in place. Only Parsed says whether the event is
                // complete.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
