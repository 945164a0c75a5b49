/*
 * Carries serial data sent from the client to a port: a port id, a sequence number for the
 * client's data and a data blob. Unlike the request and response classes, it is an event: it is
 * marked with ClientEventAttribute, derives from DeviceEventFromClient and overrides no
 * DefaultTimeOut. Fields are written and read back as port, then sequence number, then data, so
 * both methods must change together.
 */
namespace Brimeto.Core.Serial {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [ClientEventAttribute()]
    public class DataIn_Event : DeviceEventFromClient<DataIn_Event> {
        
        /// <summary>
        /// Matched by Func_Id. DataOut_Event uses 102 on the same interface, and both differ from
        /// the Open and Close ids 1 and 2.
        /// </summary>
        public const byte Id = 101;
        
        /// <summary>
        /// Serial port id
        /// </summary>
        TU8 port;
        
        /// <summary>
        /// The sequence number for serial data sent from client
        /// </summary>
        TU16 sequenceNumber;
        
        /// <summary>
        /// Payload bytes for the port. Open_Request documents its MaxDataSize as the largest
        /// transfer size for this blob.
        /// </summary>
        TBlob data;
        
        /// <summary>
        ///  Initializes a new instance of the DataIn_Event class.
        /// </summary>
        public DataIn_Event()
        {
            // Fresh instances keep every field non-null before values are assigned.
            this.port = new TU8();
            this.sequenceNumber = new TU16();
            this.data = new TBlob();
        }
        
        /// <summary>
        /// Stores the given instances directly; a null argument would throw only when the event is
        /// serialized.
        /// </summary>
        public DataIn_Event(TU8 port, TU16 sequenceNumber, TBlob data) {
            this.port = port;
            this.sequenceNumber = sequenceNumber;
            this.data = data;
        }
        
        /// <summary>
        /// Serial port id
        /// </summary>
        [DescriptionAttribute("Serial port id")]
        public TU8 Port {
            get {
                return this.port;
            }
            set {
                this.port = value;
            }
        }
        
        /// <summary>
        /// The sequence number for serial data sent from client
        /// </summary>
        [DescriptionAttribute("The sequence number for serial data sent from client")]
        public TU16 SequenceNumber {
            get {
                return this.sequenceNumber;
            }
            set {
                this.sequenceNumber = value;
            }
        }
        
        /// <summary>
        /// Carries a null description, unlike Port and SequenceNumber.
        /// </summary>
        [DescriptionAttribute(null)]
        public TBlob Data {
            get {
                return this.data;
            }
            set {
                this.data = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_Id {
            get {
                return 101;
            }
        }
        
        [DefaultValueAttribute(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name {
            get {
                return "DataIn";
            }
        }

        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
                return 23;
            }
        }

        /// <summary>
        /// Port and sequence number precede the blob on the wire.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                this.port.ToBinaryStream(writer);
                this.sequenceNumber.ToBinaryStream(writer);
                this.data.ToBinaryStream(writer);
            } catch (Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// Reads the three fields in write order. If a later read throws, earlier fields keep their
        /// new values, Parsed becomes Error, and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                reader.UnPack(out this.port);
                reader.UnPack(out this.sequenceNumber);
                reader.UnPack(out this.data);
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
