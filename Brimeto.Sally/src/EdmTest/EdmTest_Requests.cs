/*
 * Defines request and response message pairs for device interface 21. They cover sequence reads of
 * two FAT board A/D monitors, a board connection status query, and reading, writing and storing
 * channels of an MCP4728 DAC. Every class reports fixed metadata through overridden properties: a
 * function id equal to its Id constant, a function name, interface id 21, a default timeout of 0
 * and IsInternal false. A request and its response share the same id and name. ToBinaryStream
 * writes the payload fields in a fixed order and ParseBinaryStream reads them back in that same
 * order, then marks the message Complete, or Faulted before rethrowing.
 */
namespace Brimeto.Sally.EdmTest
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System;
    using System.IO;
    using System.ComponentModel;
    
    /// <summary>
    /// Response to the request that selects which A/D monitor channels take part in a sequence
    /// read. It has no payload fields, so receiving it only confirms that the function with id 106
    /// ran.
    /// </summary>
    [Description("Set which channel to be converted in a read sequence of FAT A/D monitor.")]
    [ResponseAttribute()]
    public class SetFatAdMonitorReadSequence_Response : DeviceResponse<SetFatAdMonitorReadSequence_Response>
    {
        /// <summary>
        /// Function id of this message. Func_Id returns the same number as a literal, so changing
        /// one without the other makes the two disagree.
        /// </summary>
        public const byte Id = 106;
        
        public SetFatAdMonitorReadSequence_Response()
        {
        }
        
        /// <summary>
        /// Returns false for every message in this set. The DefaultValue attribute also records
        /// false for property-grid style tools.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Hidden from browsing because it is protocol metadata rather than editable data. It must
        /// stay equal to Id, here 106.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 106;
            }
        }
        
        /// <summary>
        /// Name that identifies the function. The request and response of one function return the
        /// same string.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "SetFatAdMonitorReadSequence";
            }
        }
        
        /// <summary>
        /// Interface number that groups these functions. Each message in this set returns 21.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }
        
        /// <summary>
        /// Returns a TU16 of 0, the same for each message here. How a zero timeout is interpreted
        /// is left to the code that sends the message.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return ((TU16 ) (0));
            }
        }
        
        /// <summary>
        /// The try block is empty, so nothing is written and this response has a zero-length
        /// payload. The catch only rethrows the exception unchanged.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Reads no bytes from the reader and marks the message Complete at once. The catch sets
        /// Faulted before rethrowing, a pattern every parser in this set repeats.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Asks the device to convert and read the A/D channels selected earlier through the
    /// read-sequence mask. The request itself carries no parameters.
    /// </summary>
    [RequestAttribute()]
    [Description("Convert and read channels in A/D converter AD7997 on FAT board.\nThe channels that has their corresponding bit in the configuration register of AD7997 set will be converted and read.\nThe bits in configuration register is set with function SetFatAdMonitorReadSequence request.")]
    public class FatAdMonitorReadSequence_Request : DeviceRequest<FatAdMonitorReadSequence_Request>
    {
        public const byte Id = 107;
        
        public FatAdMonitorReadSequence_Request()
        {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 107;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "FatAdMonitorReadSequence";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return ((TU16 ) (0));
            }
        }
        
        /// <summary>
        /// Writes nothing, because the request has no fields. The device acts on the channel
        /// selection already stored in its configuration register.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Marks the request Complete without consuming any bytes, matching the empty
        /// ToBinaryStream above.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Reply to the sequence read with id 107, carrying one Ad7997ChannelData entry per converted
    /// channel.
    /// </summary>
    [ResponseAttribute()]
    [Description("Convert and read channels in A/D converter AD7997 on FAT board.\nThe channels that has their corresponding bit in the configuration register of AD7997 set will be converted and read.\nThe bits in configuration register is set with function SetFatAdMonitorReadSequence request.")]
    public class FatAdMonitorReadSequence_Response : DeviceResponse<FatAdMonitorReadSequence_Response>
    {
        public const byte Id = 107;
        
        /// <summary>
        /// Holds the channel readings in the wire type TArray. The AdData property converts this to
        /// and from a plain array for callers.
        /// </summary>
        private TArray<Brimeto.Sally.Mx35Test.Ad7997ChannelData> adData;
        
        /// <summary>
        /// Starts with an empty TArray rather than null, so ToBinaryStream can be called on a
        /// freshly built response.
        /// </summary>
        public FatAdMonitorReadSequence_Response()
        {
            this.adData = new TArray<Brimeto.Sally.Mx35Test.Ad7997ChannelData>();
        }
        
        /// <summary>
        /// Stores the given array as is, so passing null here leaves adData null.
        /// </summary>
        public FatAdMonitorReadSequence_Response(TArray<Brimeto.Sally.Mx35Test.Ad7997ChannelData> adData)
        {
            this.adData = adData;
        }
        
        /// <summary>
        /// The getter casts the TArray to a plain array and the setter assigns an array straight to
        /// the TArray field. Both directions rely on conversions defined on TArray.
        /// </summary>
        [Description(null)]
        public Brimeto.Sally.Mx35Test.Ad7997ChannelData[] AdData
        {
            get
            {
                return ((Brimeto.Sally.Mx35Test.Ad7997ChannelData[])(this.adData));
            }
            set
            {
                this.adData = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 107;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "FatAdMonitorReadSequence";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return ((TU16 ) (0));
            }
        }
        
        /// <summary>
        /// Delegates the whole payload to the TArray, which writes its own encoding of the element
        /// list.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.adData.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Replaces adData with the array unpacked from the reader. If this call throws,
                // the catch marks the response Faulted and rethrows.
                Globals.UnPack<TArray<Brimeto.Sally.Mx35Test.Ad7997ChannelData>>(reader, out this.adData);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Sets the channel-selection mask for the second FAT A/D monitor, function id 68. The device
    /// uses this mask for later sequence reads with id 69.
    /// </summary>
    [Description("Set which channel to be converted in a read sequence of FAT A/D monitor.")]
    [RequestAttribute()]
    public class SetFatAdMonitor2ReadSequence_Request : DeviceRequest<SetFatAdMonitor2ReadSequence_Request>
    {
        public const byte Id = 68;
        
        /// <summary>
        /// Bit mask of the channels to convert, held as the wire type TU8 so that it serializes as
        /// a single unsigned byte value.
        /// </summary>
        private TU8 readMask;
        
        public SetFatAdMonitor2ReadSequence_Request()
        {
            // The default constructor creates a new TU8 so the field is never null before
            // serialization.
            this.readMask = new TU8();
        }
        
        /// <summary>
        /// Takes the mask as given. Building the request this way and sending it is the usual path
        /// from code rather than from a property editor.
        /// </summary>
        public SetFatAdMonitor2ReadSequence_Request(TU8 readMask)
        {
            this.readMask = readMask;
        }
        
        /// <summary>
        /// Per the description, bit n selects channel Vin(n+1). For example, a mask of 0x05 sets
        /// bits 0 and 2, which selects Vin1 and Vin3, and 0xFF selects all eight channels.
        /// </summary>
        [Description("A mask there a \"1\" indicates that corresponding channel in A/D converter AD7997\non FAT should be converterd at a sequence read.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nA bit set will have that channel converted when the request SrxAdMonitorReadSequence is called.")]
        public TU8 ReadMask
        {
            get
            {
                return this.readMask;
            }
            set
            {
                this.readMask = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 68;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "SetFatAdMonitor2ReadSequence";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return ((TU16 ) (0));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The mask is the whole payload of this request, written by the TU8 itself.
                this.readMask.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads the mask back in the same single-field layout that ToBinaryStream writes.
                Globals.UnPack<TU8>(reader, out this.readMask);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Acknowledgement for the mask request with id 68. It carries no data, so it only confirms
    /// that the device accepted the mask.
    /// </summary>
    [Description("Set which channel to be converted in a read sequence of FAT A/D monitor.")]
    [ResponseAttribute()]
    public class SetFatAdMonitor2ReadSequence_Response : DeviceResponse<SetFatAdMonitor2ReadSequence_Response>
    {
        public const byte Id = 68;
        
        public SetFatAdMonitor2ReadSequence_Response()
        {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 68;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "SetFatAdMonitor2ReadSequence";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return ((TU16 ) (0));
            }
        }
        
        /// <summary>
        /// Writes nothing, which gives an empty payload for this acknowledgement.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Marks the acknowledgement Complete without reading from the stream.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Triggers the sequence read on the second A/D monitor using the mask set by the id 68
    /// request. The request carries no parameters.
    /// </summary>
    [RequestAttribute()]
    [Description("Convert and read channels in A/D converter AD7997 on FAT board.\nThe channels that has their corresponding bit in the configuration register of AD7997 set will be converted and read.\nThe bits in configuration register is set with function SetFatAdMonitorReadSequence request.")]
    public class FatAdMonitor2ReadSequence_Request : DeviceRequest<FatAdMonitor2ReadSequence_Request>
    {
        public const byte Id = 69;
        
        public FatAdMonitor2ReadSequence_Request()
        {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 69;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "FatAdMonitor2ReadSequence";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return ((TU16 ) (0));
            }
        }
        
        /// <summary>
        /// No fields to write, so the request payload is empty.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Marks the request Complete without consuming bytes.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Reply with id 69 holding the converted readings of the second monitor. Its layout is the
    /// same as the id 107 response: a single TArray of Ad7997ChannelData.
    /// </summary>
    [ResponseAttribute()]
    [Description("Convert and read channels in A/D converter AD7997 on FAT board.\nThe channels that has their corresponding bit in the configuration register of AD7997 set will be converted and read.\nThe bits in configuration register is set with function SetFatAdMonitorReadSequence request.")]
    public class FatAdMonitor2ReadSequence_Response : DeviceResponse<FatAdMonitor2ReadSequence_Response>
    {
        public const byte Id = 69;
        
        /// <summary>
        /// Channel readings in wire form. AdData exposes them as a plain array through TArray's
        /// conversions.
        /// </summary>
        private TArray<Brimeto.Sally.Mx35Test.Ad7997ChannelData> adData;
        
        public FatAdMonitor2ReadSequence_Response()
        {
            // Initialised empty so serialization works before any data is assigned.
            this.adData = new TArray<Brimeto.Sally.Mx35Test.Ad7997ChannelData>();
        }
        
        public FatAdMonitor2ReadSequence_Response(TArray<Brimeto.Sally.Mx35Test.Ad7997ChannelData> adData)
        {
            this.adData = adData;
        }
        
        /// <summary>
        /// Reads and writes go through casts between TArray and Ad7997ChannelData[], so callers
        /// work with ordinary arrays.
        /// </summary>
        [Description(null)]
        public Brimeto.Sally.Mx35Test.Ad7997ChannelData[] AdData
        {
            get
            {
                return ((Brimeto.Sally.Mx35Test.Ad7997ChannelData[])(this.adData));
            }
            set
            {
                this.adData = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 69;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "FatAdMonitor2ReadSequence";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return ((TU16 ) (0));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The TArray encodes the full reading list, and that is the whole payload.
                this.adData.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Overwrites adData with the unpacked array, then marks the response Complete. A
                // failure here leaves Parsed as Faulted.
                Globals.UnPack<TArray<Brimeto.Sally.Mx35Test.Ad7997ChannelData>>(reader, out this.adData);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Queries which boards are connected, function id 108, with no parameters.
    /// </summary>
    [RequestAttribute()]
    public class BoardStatus_Request : DeviceRequest<BoardStatus_Request>
    {
        public const byte Id = 108;
        
        public BoardStatus_Request()
        {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 108;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "BoardStatus";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return ((TU16 ) (0));
            }
        }
        
        /// <summary>
        /// Empty payload, because the request has no fields.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Marks the request Complete without reading from the stream.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Reports the connection state of four boards as four TBool flags, serialized in a fixed
    /// order.
    /// </summary>
    [ResponseAttribute()]
    public class BoardStatus_Response : DeviceResponse<BoardStatus_Response>
    {
        public const byte Id = 108;
        
        /// <summary>
        /// Connection flag of the SRX board. It is the first field on the wire.
        /// </summary>
        private TBool srxConnected;
        
        private TBool fatConnected;
        
        private TBool rfeConnected;
        
        private TBool gwiConnected;
        
        /// <summary>
        /// Creates a new TBool for each flag so none are null before serialization or parsing.
        /// </summary>
        public BoardStatus_Response()
        {
            this.srxConnected = new TBool();
            this.fatConnected = new TBool();
            this.rfeConnected = new TBool();
            this.gwiConnected = new TBool();
        }
        
        /// <summary>
        /// Assigns the four flags in the order SRX, FAT, RFE, GWI, which is also their order on the
        /// wire.
        /// </summary>
        public BoardStatus_Response(TBool srxConnected, TBool fatConnected, TBool rfeConnected, TBool gwiConnected)
        {
            this.srxConnected = srxConnected;
            this.fatConnected = fatConnected;
            this.rfeConnected = rfeConnected;
            this.gwiConnected = gwiConnected;
        }
        
        /// <summary>
        /// Set by ParseBinaryStream or by the caller. The value read from the device reflects the
        /// state at the moment of the query.
        /// </summary>
        [Description("True if the SRX board is connected.")]
        public TBool SrxConnected
        {
            get
            {
                return this.srxConnected;
            }
            set
            {
                this.srxConnected = value;
            }
        }
        
        [Description("True if the FAT board is connected.")]
        public TBool FatConnected
        {
            get
            {
                return this.fatConnected;
            }
            set
            {
                this.fatConnected = value;
            }
        }
        
        [Description("True if the RFE board is connected.")]
        public TBool RfeConnected
        {
            get
            {
                return this.rfeConnected;
            }
            set
            {
                this.rfeConnected = value;
            }
        }
        
        [Description("True if the GWI board is connected.")]
        public TBool GwiConnected
        {
            get
            {
                return this.gwiConnected;
            }
            set
            {
                this.gwiConnected = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 108;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "BoardStatus";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return ((TU16 ) (0));
            }
        }
        
        /// <summary>
        /// Writes the flags as SRX, FAT, RFE, then GWI. ParseBinaryStream reads them in exactly
        /// this order, so reordering one method without the other would assign each flag to the
        /// wrong board.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.srxConnected.ToBinaryStream(writer);
                this.fatConnected.ToBinaryStream(writer);
                this.rfeConnected.ToBinaryStream(writer);
                this.gwiConnected.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Unpacks the four flags one after another. If a later UnPack throws, flags already read
        /// keep their new values, Parsed becomes Faulted, and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TBool>(reader, out this.srxConnected);
                Globals.UnPack<TBool>(reader, out this.fatConnected);
                Globals.UnPack<TBool>(reader, out this.rfeConnected);
                Globals.UnPack<TBool>(reader, out this.gwiConnected);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Reads all four channels of the MCP4728 DAC on the FAT board, function id 109, with no
    /// parameters.
    /// </summary>
    [RequestAttribute()]
    [Description("Read all four channels of MCP4728 DAC mounted on FAT board.")]
    public class ReadMcp4728DacOnFatBoard_Request : DeviceRequest<ReadMcp4728DacOnFatBoard_Request>
    {
        public const byte Id = 109;
        
        public ReadMcp4728DacOnFatBoard_Request()
        {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 109;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "ReadMcp4728DacOnFatBoard";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return ((TU16 ) (0));
            }
        }
        
        /// <summary>
        /// Writes nothing, because the read needs no arguments.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Marks the request Complete without reading from the stream.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Carries the DAC readings as a TArray of Mcp4728ChannelData. The description expects one
    /// entry per channel, four in all.
    /// </summary>
    [ResponseAttribute()]
    [Description("Read all four channels of MCP4728 DAC mounted on FAT board.")]
    public class ReadMcp4728DacOnFatBoard_Response : DeviceResponse<ReadMcp4728DacOnFatBoard_Response>
    {
        public const byte Id = 109;
        
        /// <summary>
        /// Stored in wire form. The ChannelData property converts it to and from a plain array.
        /// </summary>
        private TArray<Mcp4728ChannelData> channelData;
        
        public ReadMcp4728DacOnFatBoard_Response()
        {
            // Begins empty rather than null, so the response can be serialized as soon as it is
            // constructed.
            this.channelData = new TArray<Mcp4728ChannelData>();
        }
        
        public ReadMcp4728DacOnFatBoard_Response(TArray<Mcp4728ChannelData> channelData)
        {
            this.channelData = channelData;
        }
        
        /// <summary>
        /// Uses the same cast-based conversion between TArray and array as AdData. The number of
        /// entries is whatever was parsed or assigned; this class does not check it.
        /// </summary>
        [Description("An array with values from all four channels of the DAC.")]
        public Mcp4728ChannelData[] ChannelData
        {
            get
            {
                return ((Mcp4728ChannelData[])(this.channelData));
            }
            set
            {
                this.channelData = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 109;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "ReadMcp4728DacOnFatBoard";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return ((TU16 ) (0));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The TArray writes the entire payload, including however many channel entries it
                // holds.
                this.channelData.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Replaces channelData with the unpacked array. On failure, Parsed becomes Faulted
                // and the exception propagates.
                Globals.UnPack<TArray<Mcp4728ChannelData>>(reader, out this.channelData);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Writes a value to one DAC channel without storing it, function id 110. The payload is the
    /// channel enum followed by the value.
    /// </summary>
    [RequestAttribute()]
    [Description("Writes a 12-bit value to one of the four channels on DAC Mcp4728.\nThe DAC is mounted on the FAT board.")]
    public class WriteChannelDataToMcp4728OnFatBoard_Request : DeviceRequest<WriteChannelDataToMcp4728OnFatBoard_Request>
    {
        public const byte Id = 110;
        
        /// <summary>
        /// Selects which DAC channel receives the value. The default constructor starts it at
        /// ChannelA.
        /// </summary>
        private Mcp4728Channel channel;
        
        /// <summary>
        /// The raw code to write, held as a TU16 and serialized after the channel.
        /// </summary>
        private TU16 value;
        
        /// <summary>
        /// Defaults to ChannelA and a new TU16, so a request built without arguments targets the
        /// first channel with the TU16 default value.
        /// </summary>
        public WriteChannelDataToMcp4728OnFatBoard_Request()
        {
            this.channel = Mcp4728Channel.ChannelA;
            this.value = new TU16();
        }
        
        public WriteChannelDataToMcp4728OnFatBoard_Request(Mcp4728Channel channel, TU16 value)
        {
            this.channel = channel;
            this.value = value;
        }
        
        [Description("One of four possible channels on the Mcp4728 DAC.")]
        public Mcp4728Channel Channel
        {
            get
            {
                return this.channel;
            }
            set
            {
                this.channel = value;
            }
        }
        
        /// <summary>
        /// The description gives a 12-bit range, 0 to 4095; for example 4095 is the top code and
        /// 2048 is about half scale. Neither the setter nor ToBinaryStream clamps or checks the
        /// value.
        /// </summary>
        [Description("An 12-bit value (0-4095) to write\nto one of the four channels on a MCP4728 DAC.")]
        public TU16 Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 110;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "WriteChannelDataToMcp4728OnFatBoard";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return ((TU16 ) (0));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The channel goes first through CalrivoSerializeRoot.WriteEnum, then the value.
                // ParseBinaryStream reads in the same order, so the two must change together.
                CalrivoSerializeRoot.WriteEnum<Mcp4728Channel>(this.channel, writer);
                this.value.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // ReadEnum returns the channel, which is cast back to Mcp4728Channel before the
                // value is unpacked from the following bytes.
                this.channel = ((Mcp4728Channel)(CalrivoSerializeRoot.ReadEnum<Mcp4728Channel>(reader)));
                Globals.UnPack<TU16>(reader, out this.value);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Acknowledgement for the DAC write with id 110. It has no payload, so it only signals
    /// completion.
    /// </summary>
    [ResponseAttribute()]
    [Description("Writes a 12-bit value to one of the four channels on DAC Mcp4728.\nThe DAC is mounted on the FAT board.")]
    public class WriteChannelDataToMcp4728OnFatBoard_Response : DeviceResponse<WriteChannelDataToMcp4728OnFatBoard_Response>
    {
        public const byte Id = 110;
        
        public WriteChannelDataToMcp4728OnFatBoard_Response()
        {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 110;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "WriteChannelDataToMcp4728OnFatBoard";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return ((TU16 ) (0));
            }
        }
        
        /// <summary>
        /// Empty payload for this acknowledgement.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Marks the acknowledgement Complete without reading any bytes.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Like the write request with id 110, but function id 111, which per its description also
    /// stores the value in the DAC's EEPROM as the power-up default. The wire layout is identical:
    /// the channel enum, then a TU16.
    /// </summary>
    [Description("Write and store a value to one of the four channels\nof DAC MCP4728 mounted on FAT board.\nThe value stored in EEProm memory of the DAC\nwill be used as start value after power up")]
    [RequestAttribute()]
    public class StoreChannelDataToMcp4728OnFatBoard_Request : DeviceRequest<StoreChannelDataToMcp4728OnFatBoard_Request>
    {
        public const byte Id = 111;
        
        /// <summary>
        /// Target DAC channel, defaulting to ChannelA in the parameterless constructor.
        /// </summary>
        private Mcp4728Channel channel;
        
        /// <summary>
        /// The 12-bit code to write and store, serialized after the channel.
        /// </summary>
        private TU16 value;
        
        /// <summary>
        /// Defaults match the id 110 request: ChannelA and a new TU16.
        /// </summary>
        public StoreChannelDataToMcp4728OnFatBoard_Request()
        {
            this.channel = Mcp4728Channel.ChannelA;
            this.value = new TU16();
        }
        
        public StoreChannelDataToMcp4728OnFatBoard_Request(Mcp4728Channel channel, TU16 value)
        {
            this.channel = channel;
            this.value = value;
        }
        
        [Description("One of four possible channels on the Mcp4728 DAC.")]
        public Mcp4728Channel Channel
        {
            get
            {
                return this.channel;
            }
            set
            {
                this.channel = value;
            }
        }
        
        /// <summary>
        /// Same 0 to 4095 range as the plain write, for example 4095 for full scale. As with id
        /// 110, the value is passed on without a range check.
        /// </summary>
        [Description("An 12-bit value (0-4095) to write\nto one of the four channels on a MCP4728 DAC.\nThe value will also be stored to EEProm memory in the DAC\nand be used as start value after power up.")]
        public TU16 Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 111;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "StoreChannelDataToMcp4728OnFatBoard";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return ((TU16 ) (0));
            }
        }
        
        /// <summary>
        /// Writes the channel enum and then the value, the same order that ParseBinaryStream
        /// expects.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<Mcp4728Channel>(this.channel, writer);
                this.value.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Restores the channel through ReadEnum and then unpacks the value. Any exception sets
        /// Parsed to Faulted and is rethrown to the caller.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                this.channel = ((Mcp4728Channel)(CalrivoSerializeRoot.ReadEnum<Mcp4728Channel>(reader)));
                Globals.UnPack<TU16>(reader, out this.value);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Faulted;
                throw;
            }
        }
    }
}
