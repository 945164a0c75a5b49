/*
 * Carries serial data sent from a device, the server side: a port id, a sequence number for the
 * device's data and a data blob. It mirrors DataIn_Event field for field and in wire order, but is
 * marked with DeviceEventAttribute, derives from DeviceEventFromServer and uses event id 102. It
 * has no DefaultTimeOut override, and ToBinaryStream and ParseBinaryStream handle the fields in
 * the same order.
 */
namespace Brimeto.Core.Serial {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    
    [DeviceEventAttribute()]
    public class DataOut_Event : DeviceEventFromServer<DataOut_Event> {
        
        /// <summary>
        /// Matches Func_Id and sits one above DataIn_Event's 101 on interface 23.
        /// </summary>
        public const byte Id = 102;

        /// <summary>
        /// Serial port id
        /// </summary>
        TU8 port;
        
        /// <summary>
        /// The sequence number for serial data sent from server (a device)
        /// </summary>
        TU16 sequenceNumber;
        
        /// <summary>
        /// Blob sent from the port. Open_Request documents its MaxDataSize as the largest transfer
        /// size for this blob.
        /// </summary>
        TBlob data;
        
        /// <summary>
        ///  Initializes a new instance of the DataOut_Event class.
        /// </summary>
        public DataOut_Event()
        {
            // Fresh instances, so a newly built event serializes without meeting a null field.
            this.port = new TU8();
            this.sequenceNumber = new TU16();
            this.data = new TBlob();
        }
        
        /// <summary>
        /// Stores the given instances directly; a null argument would throw only when the event is
        /// serialized.
        /// </summary>
        public DataOut_Event(TU8 port, TU16 sequenceNumber, TBlob data) {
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
        /// The sequence number for serial data sent from server (a device)
        /// </summary>
        [DescriptionAttribute("The sequence number for serial data sent from server (a device)")]
        public TU16 SequenceNumber {
            get {
                return this.sequenceNumber;
            }
            set {
                this.sequenceNumber = value;
            }
        }
        
        /// <summary>
        /// Null description, as on DataIn_Event.Data.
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
                return 102;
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
                return "DataOut";
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
                return 23;
            }
        }
        
        /// <summary>
        /// Writes port, then sequence number, then data, the same layout DataIn_Event uses.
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
        /// Reads in write order. On failure, earlier fields keep what was read, Parsed is set to
        /// Error, and the exception is rethrown.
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
