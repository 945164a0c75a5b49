namespace Brimeto.Core.Serial {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    
    /// <summary>
    /// Function 1 on interface 23, while Close_Request is function 2. The port id here is the one
    /// carried by DataIn_Event and DataOut_Event.
    /// </summary>
    [RequestAttribute()]
    [Description("Open a serial port")]
    public class Open_Request : DeviceRequest<Open_Request> {
        
        /// <summary>
        /// Must equal Func_Id.
        /// </summary>
        public const byte Id = 1;
        
        /// <summary>
        /// Serial port id
        /// </summary>
        TU8 port;
        
        /// <summary>
        /// Maximum tranfser size in bytes for the data blob transferred by the DataIn
        /// and DataOut events. 
        /// This value can be used to setup MaxTransmitUnit/MaxReceiveUnit (MTU/MRU) for
        /// the serial port in the device.
        /// 
        /// </summary>
        TU16 maxDataSize;
        
        /// <summary>
        ///  Initializes a new instance of the Open_Request class.
        /// </summary>
        public Open_Request()
        {
            // Fields start non-null, so a fresh request serializes.
            this.port = new TU8();
            this.maxDataSize = new TU16();
        }
        
        public Open_Request(TU8 port, TU16 maxDataSize) {
            // Arguments are stored as passed. A null one makes ToBinaryStream throw.
            this.port = port;
            this.maxDataSize = maxDataSize;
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
        /// Maximum tranfser size in bytes for the data blob transferred by the DataIn
        /// and DataOut events. 
        /// This value can be used to setup MaxTransmitUnit/MaxReceiveUnit (MTU/MRU) for
        /// the serial port in the device.
        /// 
        /// </summary>
        [DescriptionAttribute("Maximum tranfser size in bytes for the data blob transferred by the DataIn and DataOut events. \nThis value can be used to setup MaxTransmitUnit/MaxReceiveUnit (MTU/MRU) for the serial port in the device.")]
        public TU16 MaxDataSize {
            get {
                return this.maxDataSize;
            }
            set {
                this.maxDataSize = value;
            }
        }
        
        [DefaultValueAttribute(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_Id {
            get {
                return 1;
            }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name {
            get {
                return "Open";
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
                return 23;
            }
        }
        
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut {
            get {
                // Open, Close and both of their responses all use 2.
                return 2;
            }
        }
        
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // port is written before maxDataSize, and ParseBinaryStream reads them back in the
                // same order.
                this.port.ToBinaryStream(writer);
                this.maxDataSize.ToBinaryStream(writer);
            } catch (Exception) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                reader.UnPack(out this.port);
                reader.UnPack(out this.maxDataSize);
                // Ok
                this.Parsed = ParsedStatus.Ok;
            } catch (Exception) {
                // Error
                this.Parsed = ParsedStatus.Error;
                // Error is set before the rethrow, and port may already hold the new value.
                throw;
            }
        }
    }
}
