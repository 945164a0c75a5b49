namespace Brimeto.Sally.DataTransfer
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// A server event on interface 8 with function id 3, carrying one numbered packet of file data
    /// for a read transfer.
    /// </summary>
    [DeviceEvent()]
    public class ReadTransfer_Event : DeviceEventFromServer<ReadTransfer_Event>
    {
        /// <summary>
        /// Function Id
        /// </summary>
        public const byte Id = 3; 

        /// <summary>
        /// The field order here is packet number, offset low, offset high, buffer. This differs
        /// from WriteTransfer, which places the buffer second.
        /// </summary>
        private TU32 _PacketNumber;
        private TU32 _OffsetLw;
        private TU32 _OffsetHw;
        private TBlob _Buffer;

        /// <summary>
        /// The buffer starts as an empty TBlob rather than null, so a default event still
        /// serialises.
        /// </summary>
        public ReadTransfer_Event()
        {
            _PacketNumber = new TU32();
            _OffsetLw = new TU32();
            _OffsetHw = new TU32();
            _Buffer = new TBlob();
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="packetNumber">A number ranging from 0 to Packets (Might change between transfers)</param>
        /// <param name="offsetLw">Fileposition for the first packet (number 0)  in the current Transfer. 
        /// The offset also serves as an id for the current transfer,
        /// It consists of  64 bts (low word + high word)</param>
        /// <param name="offsetHw">Fileposition for the first packet (number 0)  in the current Transfer. 
        /// The offset also serves as an id for the current transfer,
        /// It consists of  64 bts (low word + high word)</param>
        public ReadTransfer_Event(TU32 packetNumber, TU32 offsetLw, TU32 offsetHw, TBlob buffer)
        {
            // The buffer is stored by reference. Changing the passed TBlob after building the
            // event also changes the payload that will be sent.
            _PacketNumber = packetNumber;
            _OffsetLw = offsetLw;
            _OffsetHw = offsetHw;
            _Buffer = buffer;
        }

        /// <summary>
        /// A number ranging from 0 to Packets (Might change between transfers)
        /// </summary>
        [Description("A number ranging from 0 to Packets (Might change between transfers)")]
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
        /// Gets the func_ id.
        /// </summary>
        /// <value>The func_ id.</value>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                // Must stay equal to the Id constant. Ids 1 to 4 on interface 8 are taken by the
                // four transfer events.
                return 3;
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
                return "ReadTransfer";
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
                // Packet number first, then both offset halves, then the variable-length buffer
                // last. The fixed-size fields therefore come before the blob.
                _PacketNumber.ToBinaryStream(writer);
                _OffsetLw.ToBinaryStream(writer);
                _OffsetHw.ToBinaryStream(writer);
                _Buffer.ToBinaryStream(writer);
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
                // Reads the fields in the order they were written. Reusing WriteTransfer's order
                // here would read the blob where a TU32 is expected.
                Globals.UnPack(reader, out _PacketNumber);
                Globals.UnPack(reader, out _OffsetLw);
                Globals.UnPack(reader, out _OffsetHw);
                Globals.UnPack(reader, out _Buffer);
                // Accepted only after the buffer has been unpacked, so a truncated blob leaves the
                // event marked as failed.
                Parsed = ParsedStatus.Accepted;
            }
            catch (Exception)
            {
                // Fields unpacked before the exception keep their new values. Rely on Parsed, not
                // on the field contents.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
