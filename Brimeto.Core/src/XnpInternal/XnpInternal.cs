using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using System.IO.Ports;
using System.ComponentModel;
using Brimeto.Core;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.XnpInternal
{
  ///This Attribute will make <c>CALRIVO_Serializer</c> recognice the type of the class as a \ref DESC_DATA
  [Data]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class FirmwarePart: DeviceValueType
  {
    /// <summary>
    /// Type_Id below returns this constant, so code holding only a DeviceValueType reference still
    /// gets 0x102. The value needs a ushort and would not fit the Byte used for the Func_Id values
    /// of the messages in this file.
    /// </summary>
    public const ushort TypeId = 0x102;
    public override ushort Type_Id {get{return TypeId;}}
    private TStringA name=new TStringA();
    private TU32 partId=new TU32();
    private VersionNumber version=new VersionNumber();
    
    ///Paramaterless contructor for normal initialisation
    public FirmwarePart() {}
    
    ///Constructor for FirmwarePart initialisation
    public FirmwarePart(TStringA name, TU32 partId, VersionNumber version)
  { this.name = name; this.partId = partId; this.version = version; }
    
    [Description(@"")]
    public  TStringA Name
    {
      get {return name;}
      set {name = value;}
    }
    
    [Description(@"")]
    public  TU32 PartId
    {
      get {return partId;}
      set {partId = value;}
    }
    
    [Description(@"")]
    public  VersionNumber Version
    {
      get {return version;}
      set {version = value;}
    }
    
    /// <summary>
    /// Every instance gets the same hash. Two FirmwarePart objects that Equals calls equal
    /// therefore always share a hash. Changing Name, PartId or Version after the object went into a
    /// hash set or dictionary never moves it to another bucket.
    /// </summary>
    public override int GetHashCode()
    {
      return  0;
    }
    
    public override bool Equals(object obj)
    {
      if (obj == null) return false;
      // An exact type match is required, so an instance of a class derived from FirmwarePart never
      // takes the field-by-field path.
      if (obj.GetType() == typeof(FirmwarePart))
      {
      	var other = (FirmwarePart)obj;
	// Equal only when name, part id and version all match. The first mismatch returns false
	// without checking the rest.
	if (!this.name.Equals(other.name)) return false;
	if (!this.partId.Equals(other.partId)) return false;
	if (!this.version.Equals(other.version)) return false;
	return true;
      }
      else
      {
        // Any other type, derived classes of FirmwarePart included, falls back to
        // DeviceValueType's comparison.
        return base.Equals(obj);
      }
    }
    
    public static bool operator == (FirmwarePart a, FirmwarePart b)
    {
      // The casts to object make these plain reference checks. Writing a == null here would call
      // this operator again and recurse without end.
      if ((object)a == null && (object)b == null) return true;
      if ((object)a == null) return false;
      // b can still be null at this point, and Equals then returns false at its null check.
      return a.Equals(b);
    }
    
    public static bool operator != (FirmwarePart a, FirmwarePart b)
    {
      // Defined through == so the two operators always give opposite answers, null operands
      // included.
      return !(a==b);
    }
      
    /// Serialzes the <c>FirmwarePart</c> from later travel over a binary network
    /// \param writer <c>BinaryWriter</c> thats write the <c>FirmwarePart</c>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // Wire order is name, part id, version. ParseBinaryStream reads in the same order, so a
      // change here must be made there too or each field is read from another's bytes.
      try
      {
        name.ToBinaryStream(writer);
        partId.ToBinaryStream(writer);
        version.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// Parses the <c>FirmwarePart</c> from binary network-transfer
    /// \param reader <c>BinaryReader</c> that has the <c>FirmwarePart</c> waiting
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      // Parsed becomes Ok only after all three fields have been read. On failure it is set to
      // Failed before the exception is rethrown, so a caller that catches it can still read the
      // status. Fields unpacked before the failing one already hold their new values.
      try
      {
        reader.UnPack(out name);
        reader.UnPack(out partId);
        reader.UnPack(out version);
        Parsed=ParsedStatus.Ok;
      }
      catch (Exception)
      {
        Parsed=ParsedStatus.Failed;
        throw;
      }
    }
  }
  //#####################################################
  // DevicePowerState - EVENT PowerStateReached
  //#####################################################
  
  /// \see \ref DESC_EVENT
  [DeviceEvent]
  public class PowerStateReached_Event: DeviceEventFromServer<PowerStateReached_Event>
  {
    /// Event ID
    public const Byte Id = 0x70;

    
    private DevicePowerState devicePowerState;
    
    /// Paramaterless contructor for normal initialisation
    public PowerStateReached_Event()
    {
      // None is the state a freshly built event carries until parsing or the setter replaces it.
      devicePowerState=DevicePowerState.None;
    }
    /// Constructor for DevicePowerState_Event initialisation
    public PowerStateReached_Event(DevicePowerState devicePowerState)
    {
      this.devicePowerState=devicePowerState;
    }
    
    ///See: \ref TES_Devices
    [Description("")]

    public DevicePowerState DevicePowerState
    { 
      get { return devicePowerState; }
      set { devicePowerState=value;  }
    }
    
    //omplimented from base
    
    [Browsable(false)]
    public override Byte Func_Id { get{ return Id;} }
    
    /// <summary>
    /// DefaultValue only tells property grids and designers which value counts as default. It does
    /// not change what the getter returns.
    /// </summary>
    [DefaultValue(false)]
    public override Boolean IsInternal { get { return false; } }
    
    [Browsable(false)]
    public override string Func_Name { get{ return "PowerStateReached";} }
    
    /// <summary>
    /// Every message in this file reports interface 0x01. Among them the events use Func_Id 0x70,
    /// 0x71, 0x73 and 0x01, and the request/response pairs use 0x64, 0x68, 0x69 and 0x6A.
    /// </summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get{ return 0x01;} }
    
    /// Serialzes the DevicePowerState_Event from later travel over a binary network
    /// \param writer <c>BinaryWriter</c> thats write the Event
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The event body is this single enum value. ParseBinaryStream reads it back with ReadEnum,
        // so both sides must name the same enum type.
        CalrivoSerializeRoot.WriteEnum<DevicePowerState>(devicePowerState, writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// Parses the DevicePowerState_Event from binary network-transfer
    /// \param reader <c>BinaryReader</c> that has the Event waiting
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        devicePowerState=(DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
        Parsed=ParsedStatus.Ok;    
      }
      catch (Exception)
      {
        // Failed is recorded before the rethrow so the status is set even though the exception
        // leaves this method.
        Parsed=ParsedStatus.Failed;
        throw;
      }
    } 
  }
  
  //#####################################################
  // CapabilitiesChanged - EVENT
  //#####################################################
  
  /// \see \ref DESC_EVENT
  [DeviceEvent]
  public class CapabilitiesChanged_Event: DeviceEventFromServer<CapabilitiesChanged_Event>
  {
    /// Event ID
    public const Byte Id = 0x71;

    
    
    /// Paramaterless contructor for normal initialisation
    public CapabilitiesChanged_Event()
    {
    }
    
    //omplimented from base
    
    [Browsable(false)]
    public override Byte Func_Id { get{ return Id;} }
    
    [DefaultValue(false)]
    public override Boolean IsInternal { get { return false; } }
    
    [Browsable(false)]
    public override string Func_Name { get{ return "CapabilitiesChanged";} }
    
    [Browsable(false)]
    public override Byte Func_InterfaceId { get{ return 0x01;} }
    
    /// Serialzes the CapabilitiesChanged_Event from later travel over a binary network
    /// \param writer <c>BinaryWriter</c> thats write the Event
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // This event carries no data. Nothing is written, and ParseBinaryStream reads nothing, so
      // its body is empty.
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// Parses the CapabilitiesChanged_Event from binary network-transfer
    /// \param reader <c>BinaryReader</c> that has the Event waiting
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // With no fields to read, parsing this event always reports Ok and consumes nothing from
        // the reader.
        Parsed=ParsedStatus.Ok;    
      }
      catch (Exception)
      {
        Parsed=ParsedStatus.Failed;
        throw;
      }
    } 
  }
  
  //#####################################################
  // MyCurrentSystemTime - EVENT
  //#####################################################
  
  /// \see \ref DESC_EVENT
  [DeviceEvent]
  public class MyCurrentSystemTime_Event: DeviceEventFromServer<MyCurrentSystemTime_Event>
  {
    /// Event ID
    public const Byte Id = 0x73;

    
    private TArray<UnitSyncTime> unit;
    
    /// Paramaterless contructor for normal initialisation
    public MyCurrentSystemTime_Event()
    {
      // A default instance gets a constructed list, so ToBinaryStream always has a non-null field
      // to write.
      unit=new TArray<UnitSyncTime>();
    }
    /// Constructor for MyCurrentSystemTime_Event initialisation
    public MyCurrentSystemTime_Event(TArray<UnitSyncTime> unit)
    {
      // The list is stored as given. ToBinaryStream dereferences it, so callers must pass a
      // non-null list.
      this.unit=unit;
    }
    
    [Description(@"")]

    public UnitSyncTime[] Unit
    { 
      // The property exposes a plain array through TArray's explicit conversions. The field keeps
      // the TArray form that ToBinaryStream and UnPack work with.
      get { return (UnitSyncTime[])unit; }
      set { unit=(TArray<UnitSyncTime>)value;  }
    }
    
    //omplimented from base
    
    [Browsable(false)]
    public override Byte Func_Id { get{ return Id;} }
    
    [DefaultValue(false)]
    public override Boolean IsInternal { get { return false; } }
    
    [Browsable(false)]
    public override string Func_Name { get{ return "MyCurrentSystemTime";} }
    
    [Browsable(false)]
    public override Byte Func_InterfaceId { get{ return 0x01;} }
    
    /// Serialzes the MyCurrentSystemTime_Event from later travel over a binary network
    /// \param writer <c>BinaryWriter</c> thats write the Event
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The list serializes itself. ParseBinaryStream reads it back with UnPack into the same
        // TArray<UnitSyncTime> type, so the element type must not change on one side only.
        unit.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// Parses the MyCurrentSystemTime_Event from binary network-transfer
    /// \param reader <c>BinaryReader</c> that has the Event waiting
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        reader.UnPack(out unit);
        Parsed=ParsedStatus.Ok;    
      }
      catch (Exception)
      {
        Parsed=ParsedStatus.Failed;
        throw;
      }
    } 
  }
  
  //#####################################################
  // MaintenanceServiceNeeded - EVENT
  //#####################################################
  
  /// \see \ref DESC_EVENT
  [DeviceEvent]
  public class MaintenanceServiceNeeded_Event: DeviceEventFromServer<MaintenanceServiceNeeded_Event>
  {
    /// Event ID
    public const Byte Id = 0x01;

    
    
    /// Paramaterless contructor for normal initialisation
    public MaintenanceServiceNeeded_Event()
    {
    }
    
    //omplimented from base
    
    [Browsable(false)]
    public override Byte Func_Id { get{ return Id;} }
    
    [DefaultValue(false)]
    public override Boolean IsInternal { get { return false; } }
    
    [Browsable(false)]
    public override string Func_Name { get{ return "MaintenanceServiceNeeded";} }
    
    [Browsable(false)]
    public override Byte Func_InterfaceId { get{ return 0x01;} }
    
    /// Serialzes the MaintenanceServiceNeeded_Event from later travel over a binary network
    /// \param writer <c>BinaryWriter</c> thats write the Event
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // This event carries no data. Nothing is written, and ParseBinaryStream reads nothing back.
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// Parses the MaintenanceServiceNeeded_Event from binary network-transfer
    /// \param reader <c>BinaryReader</c> that has the Event waiting
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // With no fields to read, parsing this event always reports Ok.
        Parsed=ParsedStatus.Ok;    
      }
      catch (Exception)
      {
        Parsed=ParsedStatus.Failed;
        throw;
      }
    } 
  }
  
  //#######################################################
  // RegisterClient - REQUEST
  //#######################################################
  
  ///Function used to register a client to a device. A device shouldn't accept any messages from a client before it has been registered to the device using this command. If a message is received before regrestration, it should be replied with  request status ProtocolError and error code AccessDenied. 
  //If a client wich is already registered, tries to register again, the device should reply with request status ok.
  //If the device already has 5 clients registered and can't accept more clients, it should reply with busy.
  
  /// \see \ref DESC_REQUEST
  [Request]
  [Description(@"Function used to register a client to a device. A device shouldn't accept any messages from a client before it has been registered to the device using this command. If a message is received before regrestration, it should be replied with  request status ProtocolError and error code AccessDenied. 
If a client wich is already registered, tries to register again, the device should reply with request status ok.
If the device already has 5 clients registered and can't accept more clients, it should reply with busy.")]
  public class RegisterClient_Request: DeviceRequest<RegisterClient_Request>
  {
    /// Request ID
    public const Byte Id = 0x64;

    
    private TU16 clientAddress;
    private TStringA clientName;
    private InstrumentAccessLevel accessLevel;
    
    /// Paramaterless contructor for normal initialisation
    public RegisterClient_Request()
    {
      clientAddress=new TU16();
      clientName=new TStringA();
      // Locked is the access level a default-built request carries until the setter or parsing
      // replaces it.
      accessLevel=InstrumentAccessLevel.Locked;
    }
    /// Constructor for RegisterClient_Request initialisation
    public RegisterClient_Request(TU16 clientAddress, TStringA clientName, InstrumentAccessLevel accessLevel)
    {
      this.clientAddress=clientAddress;
      this.clientName=clientName;
      this.accessLevel=accessLevel;
    }
    
    ///Address of the client which wants to register with the device.
    [Description(@"Address of the client which wants to register with the device.")]

    public TU16 ClientAddress
    { 
      get { return clientAddress; }
      set { clientAddress=(TU16)value;  }
    }
    
    ///Name of the client which wants to register with the device.
    [Description(@"Name of the client which wants to register with the device.")]

    public TStringA ClientName
    { 
      get { return clientName; }
      set { clientName=(TStringA)value;  }
    }
    
    ///The level that the client has unlocked.
    [Description(@"The level that the client has unlocked.")]

    public InstrumentAccessLevel AccessLevel
    { 
      get { return accessLevel; }
      set { accessLevel=value;  }
    }
    
    //omplimented from base
    
    [DefaultValue(false)]
    public override Boolean IsInternal { get { return false; } }
    
    [Browsable(false)]
    public override Byte Func_Id { get{ return Id;} }
    
    [Browsable(false)]
    public override string Func_Name { get{ return "RegisterClient";} }
    
    [Browsable(false)]
    public override Byte Func_InterfaceId { get{ return 0x01;} }
    
    /// <summary>
    /// Same value as RegisterClient_Response.DefaultTimeOut, so request and reply agree.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get{ return 2;} }
    
    /// Serialzes the RegisterClient_Request from later travel over a binary network
    /// \param writer <c>BinaryWriter</c> thats write the Request
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // Wire order is address, name, access level, and ParseBinaryStream mirrors it. The enum
        // comes last and goes through WriteEnum rather than a ToBinaryStream of its own.
        clientAddress.ToBinaryStream(writer);
        clientName.ToBinaryStream(writer);
        CalrivoSerializeRoot.WriteEnum<InstrumentAccessLevel>(accessLevel, writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// Parses the RegisterClient_Request from binary network-transfer
    /// \param reader <c>BinaryReader</c> that has the Request waiting
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Read order mirrors ToBinaryStream. Reordering one side alone makes every later field
        // read the wrong bytes.
        reader.UnPack(out clientAddress);
        reader.UnPack(out clientName);
        accessLevel=(InstrumentAccessLevel)CalrivoSerializeRoot.ReadEnum<InstrumentAccessLevel>(reader);
        Parsed=ParsedStatus.Ok;    
      }
      catch (Exception)
      {
        // Failed is set before the rethrow. Address and name may already hold new values if the
        // access level read is what failed.
        Parsed=ParsedStatus.Failed;
        throw;
      }
    } 
  }
  
  ///Function used to register a client to a device. A device shouldn't accept any messages from a client before it has been registered to the device using this command. If a message is received before regrestration, it should be replied with  request status ProtocolError and error code AccessDenied. 
  //If a client wich is already registered, tries to register again, the device should reply with request status ok.
  //If the device already has 5 clients registered and can't accept more clients, it should reply with busy.
  
  /// \see \ref DESC_RESPONSE
  [Response]
  [Description(@"Function used to register a client to a device. A device shouldn't accept any messages from a client before it has been registered to the device using this command. If a message is received before regrestration, it should be replied with  request status ProtocolError and error code AccessDenied. 
If a client wich is already registered, tries to register again, the device should reply with request status ok.
If the device already has 5 clients registered and can't accept more clients, it should reply with busy.")]
  public class RegisterClient_Response: DeviceResponse<RegisterClient_Response>
  {
    /// Request ID
    public const Byte Id = 0x64;

    
    private TU16 deviceAddress;
    private TU32 deviceSerial;
    private TStringA deviceName;
    
    /// Paramaterless contructor for normal initialisation
    public RegisterClient_Response()
    {
      deviceAddress=new TU16();
      deviceSerial=new TU32();
      deviceName=new TStringA();
    }
    /// Constructor for RegisterClient_Response initialisation
    public RegisterClient_Response(TU16 deviceAddress, TU32 deviceSerial, TStringA deviceName)
    {
      this.deviceAddress=deviceAddress;
      this.deviceSerial=deviceSerial;
      this.deviceName=deviceName;
    }
    
    ///Address of the device.
    [Description(@"Address of the device.")]

    public TU16 DeviceAddress
    { 
      get { return deviceAddress; }
      set { deviceAddress=(TU16)value;  }
    }
    
    ///The device' serial number.
    [Description(@"The device' serial number.")]

    public TU32 DeviceSerial
    { 
      get { return deviceSerial; }
      set { deviceSerial=(TU32)value;  }
    }
    
    ///The device' name.
    [Description(@"The device' name.")]

    public TStringA DeviceName
    { 
      get { return deviceName; }
      set { deviceName=(TStringA)value;  }
    }
    
    //omplimented from base
    
    [DefaultValue(false)]
    public override Boolean IsInternal { get { return false; } }
    
    /// <summary>
    /// Same Func_Id, Func_Name and interface as RegisterClient_Request, so request and reply carry
    /// one function number.
    /// </summary>
    [Browsable(false)]
    public override Byte Func_Id { get{ return Id;} }
    
    [Browsable(false)]
    public override string Func_Name { get{ return "RegisterClient";} }
    
    [Browsable(false)]
    public override Byte Func_InterfaceId { get{ return 0x01;} }
    
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get{ return 2;} }
    
    /// Serialzes the RegisterClient_Response from later travel over a binary network
    /// \param writer <c>BinaryWriter</c> thats write the Response
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The reply body is address, serial, name, in that order on both write and parse.
        deviceAddress.ToBinaryStream(writer);
        deviceSerial.ToBinaryStream(writer);
        deviceName.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// Parses the RegisterClient_Response from binary network-transfer
    /// \param reader <c>BinaryReader</c> that has the Response waiting
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Must read in the order ToBinaryStream writes: address, serial, name.
        reader.UnPack(out deviceAddress);
        reader.UnPack(out deviceSerial);
        reader.UnPack(out deviceName);
        Parsed=ParsedStatus.Ok;    
      }
      catch (Exception)
      {
        Parsed=ParsedStatus.Failed;
        throw;
      }
    } 
  }
  
  //#######################################################
  // TraceSettings - REQUEST
  //#######################################################
  
  ///Instructions that describe what to trace in device.
  
  /// \see \ref DESC_REQUEST
  [Request]
  [Description(@"Instructions that describe what to trace in device.")]
  public class TraceSettings_Request: DeviceRequest<TraceSettings_Request>
  {
    /// Request ID
    public const Byte Id = 0x68;

    
    private TU32 traceMask;
    private TU16 traceChannel;
    private TraceStream traceStream;
    
    /// Paramaterless contructor for normal initialisation
    public TraceSettings_Request()
    {
      traceMask=new TU32();
      traceChannel=new TU16();
      // None is the trace stream a default-built request carries.
      traceStream=TraceStream.None;
    }
    /// Constructor for TraceSettings_Request initialisation
    public TraceSettings_Request(TU32 traceMask, TU16 traceChannel, TraceStream traceStream)
    {
      this.traceMask=traceMask;
      this.traceChannel=traceChannel;
      this.traceStream=traceStream;
    }
    
    ///A 32-bit mask there every bit works as an on\off switch for trace calls.
    //With this mask you can enable\disable just a certain trace call or group of trace calls.
    //Every FI shall define the bits they use in an enum.
    [Description(@"A 32-bit mask there every bit works as an on\off switch for trace calls.
With this mask you can enable\disable just a certain trace call or group of trace calls.
Every FI shall define the bits they use in an enum.")]

    public TU32 TraceMask
    { 
      // Per the description above, a mask of 0x00000009 sets bits 0 and 3. That switches on those
      // two trace calls and leaves the other 30 off.
      get { return traceMask; }
      set { traceMask=(TU32)value;  }
    }
    
    ///Every trace channel has a separate TraceMask and TraceStream setting.
    //This means that two clients can control trace events without interfering with each other as long as
    //they work in different trace channels. By doing smart grouping of trace calls,
    //with trace channels, the device can make it easier for several clients to handle their trace needs in parallel.
    //Available trace channel numbers are defined in the Internal name space and called TraceChannels
    [Description(@"Every trace channel has a separate TraceMask and TraceStream setting.
This means that two clients can control trace events without interfering with each other as long as
they work in different trace channels. By doing smart grouping of trace calls,
with trace channels, the device can make it easier for several clients to handle their trace needs in parallel.
Available trace channel numbers are defined in the Internal name space and called TraceChannels")]

    public TU16 TraceChannel
    { 
      get { return traceChannel; }
      set { traceChannel=(TU16)value;  }
    }
    
    ///Generated trace events can be saved locally in the device or sent to the supervisor as XNP events or both.
    //Available settings are defined in the enum TraceStream in the Common name space.
    [Description(@"Generated trace events can be saved locally in the device or sent to the supervisor as XNP events or both.
Available settings are defined in the enum TraceStream in the Common name space.")]

    public TraceStream TraceStream
    { 
      get { return traceStream; }
      set { traceStream=value;  }
    }
    
    //omplimented from base
    
    [DefaultValue(false)]
    public override Boolean IsInternal { get { return false; } }
    
    [Browsable(false)]
    public override Byte Func_Id { get{ return Id;} }
    
    [Browsable(false)]
    public override string Func_Name { get{ return "TraceSettings";} }
    
    [Browsable(false)]
    public override Byte Func_InterfaceId { get{ return 0x01;} }
    
    /// <summary>
    /// Both TraceSettings request and response use 3.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get{ return 3;} }
    
    /// Serialzes the TraceSettings_Request from later travel over a binary network
    /// \param writer <c>BinaryWriter</c> thats write the Request
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // Mask, channel, then the stream enum. ParseBinaryStream reads the same three in the same
        // order.
        traceMask.ToBinaryStream(writer);
        traceChannel.ToBinaryStream(writer);
        CalrivoSerializeRoot.WriteEnum<TraceStream>(traceStream, writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// Parses the TraceSettings_Request from binary network-transfer
    /// \param reader <c>BinaryReader</c> that has the Request waiting
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Read order must match ToBinaryStream: mask, channel, stream.
        reader.UnPack(out traceMask);
        reader.UnPack(out traceChannel);
        traceStream=(TraceStream)CalrivoSerializeRoot.ReadEnum<TraceStream>(reader);
        Parsed=ParsedStatus.Ok;    
      }
      catch (Exception)
      {
        Parsed=ParsedStatus.Failed;
        throw;
      }
    } 
  }
  
  ///Instructions that describe what to trace in device.
  
  /// \see \ref DESC_RESPONSE
  [Response]
  [Description(@"Instructions that describe what to trace in device.")]
  public class TraceSettings_Response: DeviceResponse<TraceSettings_Response>
  {
    /// Request ID
    public const Byte Id = 0x68;

    
    
    /// Paramaterless contructor for normal initialisation
    public TraceSettings_Response()
    {
    }
    
    //omplimented from base
    
    [DefaultValue(false)]
    public override Boolean IsInternal { get { return false; } }
    
    [Browsable(false)]
    public override Byte Func_Id { get{ return Id;} }
    
    [Browsable(false)]
    public override string Func_Name { get{ return "TraceSettings";} }
    
    [Browsable(false)]
    public override Byte Func_InterfaceId { get{ return 0x01;} }
    
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get{ return 3;} }
    
    /// Serialzes the TraceSettings_Response from later travel over a binary network
    /// \param writer <c>BinaryWriter</c> thats write the Response
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // The reply has no fields. Nothing is written here, and nothing is read in
      // ParseBinaryStream.
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// Parses the TraceSettings_Response from binary network-transfer
    /// \param reader <c>BinaryReader</c> that has the Response waiting
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // With no fields to read, parsing this reply always reports Ok.
        Parsed=ParsedStatus.Ok;    
      }
      catch (Exception)
      {
        Parsed=ParsedStatus.Failed;
        throw;
      }
    } 
  }
  
  //#######################################################
  // UnregisterClient - REQUEST
  //#######################################################
  
  ///This function is used to unregister a client from a device. Once the client is unregistered all messages from that client should be returned with ProtocolError::Access Denied.
  //If a client is unregistered the device should stop any ongoin action started by the client. If the client has an outstanding request, the device should reply with ProtocolError::RegistrationAborted
  
  /// \see \ref DESC_REQUEST
  [Request]
  [Description(@"This function is used to unregister a client from a device. Once the client is unregistered all messages from that client should be returned with ProtocolError::Access Denied.
If a client is unregistered the device should stop any ongoin action started by the client. If the client has an outstanding request, the device should reply with ProtocolError::RegistrationAborted")]
  public class UnregisterClient_Request: DeviceRequest<UnregisterClient_Request>
  {
    /// Request ID
    public const Byte Id = 0x69;

    
    private TU16 clientAddress;
    private TStringA clientName;
    
    /// Paramaterless contructor for normal initialisation
    public UnregisterClient_Request()
    {
      clientAddress=new TU16();
      clientName=new TStringA();
    }
    /// Constructor for UnregisterClient_Request initialisation
    public UnregisterClient_Request(TU16 clientAddress, TStringA clientName)
    {
      this.clientAddress=clientAddress;
      this.clientName=clientName;
    }
    
    ///Address of the client that wants to unregister
    [Description(@"Address of the client that wants to unregister")]

    public TU16 ClientAddress
    { 
      get { return clientAddress; }
      set { clientAddress=(TU16)value;  }
    }
    
    ///Name of the client that wants to unregister
    [Description(@"Name of the client that wants to unregister")]

    public TStringA ClientName
    { 
      get { return clientName; }
      set { clientName=(TStringA)value;  }
    }
    
    //omplimented from base
    
    [DefaultValue(false)]
    public override Boolean IsInternal { get { return true; } }
    
    /// <summary>
    /// The IsInternal override just above returns true for this request, unlike the other requests
    /// and events in this file. Its DefaultValue(false) attribute only affects designers.
    /// </summary>
    [Browsable(false)]
    public override Byte Func_Id { get{ return Id;} }
    
    [Browsable(false)]
    public override string Func_Name { get{ return "UnregisterClient";} }
    
    [Browsable(false)]
    public override Byte Func_InterfaceId { get{ return 0x01;} }
    
    /// <summary>
    /// Same value as RegisterClient, and kept equal on UnregisterClient_Response.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get{ return 2;} }
    
    /// Serialzes the UnregisterClient_Request from later travel over a binary network
    /// \param writer <c>BinaryWriter</c> thats write the Request
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // Address then name, as in RegisterClient_Request, but no access level follows.
        clientAddress.ToBinaryStream(writer);
        clientName.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// Parses the UnregisterClient_Request from binary network-transfer
    /// \param reader <c>BinaryReader</c> that has the Request waiting
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Must read in the order ToBinaryStream writes: address, then name.
        reader.UnPack(out clientAddress);
        reader.UnPack(out clientName);
        Parsed=ParsedStatus.Ok;    
      }
      catch (Exception)
      {
        Parsed=ParsedStatus.Failed;
        throw;
      }
    } 
  }
  
  ///This function is used to unregister a client from a device. Once the client is unregistered all messages from that client should be returned with ProtocolError::Access Denied.
  //If a client is unregistered the device should stop any ongoin action started by the client. If the client has an outstanding request, the device should reply with ProtocolError::RegistrationAborted
  
  /// \see \ref DESC_RESPONSE
  [Response]
  [Description(@"This function is used to unregister a client from a device. Once the client is unregistered all messages from that client should be returned with ProtocolError::Access Denied.
If a client is unregistered the device should stop any ongoin action started by the client. If the client has an outstanding request, the device should reply with ProtocolError::RegistrationAborted")]
  public class UnregisterClient_Response: DeviceResponse<UnregisterClient_Response>
  {
    /// Request ID
    public const Byte Id = 0x69;

    
    
    /// Paramaterless contructor for normal initialisation
    public UnregisterClient_Response()
    {
    }
    
    //omplimented from base
    
    [DefaultValue(false)]
    public override Boolean IsInternal { get { return true; } }
    
    /// <summary>
    /// As with the request, IsInternal above returns true for this reply.
    /// </summary>
    [Browsable(false)]
    public override Byte Func_Id { get{ return Id;} }
    
    [Browsable(false)]
    public override string Func_Name { get{ return "UnregisterClient";} }
    
    [Browsable(false)]
    public override Byte Func_InterfaceId { get{ return 0x01;} }
    
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get{ return 2;} }
    
    /// Serialzes the UnregisterClient_Response from later travel over a binary network
    /// \param writer <c>BinaryWriter</c> thats write the Response
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // The reply has no fields. Nothing is written here, and nothing is read in
      // ParseBinaryStream.
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// Parses the UnregisterClient_Response from binary network-transfer
    /// \param reader <c>BinaryReader</c> that has the Response waiting
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // With no fields to read, parsing this reply always reports Ok.
        Parsed=ParsedStatus.Ok;    
      }
      catch (Exception)
      {
        Parsed=ParsedStatus.Failed;
        throw;
      }
    } 
  }
  
  //#######################################################
  // SetPowerState - REQUEST
  //#######################################################
  
  ///Function to set power state in the device.
  
  /// \see \ref DESC_REQUEST
  [Request]
  [Description(@"Function to set power state in the device.")]
  public class SetPowerState_Request: DeviceRequest<SetPowerState_Request>
  {
    /// Request ID
    public const Byte Id = 0x6A;

    
    private DevicePowerState devicePowerState;
    
    /// Paramaterless contructor for normal initialisation
    public SetPowerState_Request()
    {
      // None is the state a default-built request asks for until the setter or parsing replaces
      // it.
      devicePowerState=DevicePowerState.None;
    }
    /// Constructor for SetPowerState_Request initialisation
    public SetPowerState_Request(DevicePowerState devicePowerState)
    {
      this.devicePowerState=devicePowerState;
    }
    
    ///Power state the device should try to reach
    [Description(@"Power state the device should try to reach")]

    public DevicePowerState DevicePowerState
    { 
      get { return devicePowerState; }
      set { devicePowerState=value;  }
    }
    
    //omplimented from base
    
    [DefaultValue(false)]
    public override Boolean IsInternal { get { return false; } }
    
    [Browsable(false)]
    public override Byte Func_Id { get{ return Id;} }
    
    [Browsable(false)]
    public override string Func_Name { get{ return "SetPowerState";} }
    
    [Browsable(false)]
    public override Byte Func_InterfaceId { get{ return 0x01;} }
    
    /// <summary>
    /// 30 is ten times the trace timeout of 3 and fifteen times the register timeout of 2. It is
    /// kept equal on SetPowerState_Response.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get{ return 30;} }
    
    /// Serialzes the SetPowerState_Request from later travel over a binary network
    /// \param writer <c>BinaryWriter</c> thats write the Request
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The request body is this single enum value, read back with ReadEnum of the same type.
        CalrivoSerializeRoot.WriteEnum<DevicePowerState>(devicePowerState, writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// Parses the SetPowerState_Request from binary network-transfer
    /// \param reader <c>BinaryReader</c> that has the Request waiting
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        devicePowerState=(DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
        Parsed=ParsedStatus.Ok;    
      }
      catch (Exception)
      {
        Parsed=ParsedStatus.Failed;
        throw;
      }
    } 
  }
  
  ///Function to set power state in the device.
  
  /// \see \ref DESC_RESPONSE
  [Response]
  [Description(@"Function to set power state in the device.")]
  public class SetPowerState_Response: DeviceResponse<SetPowerState_Response>
  {
    /// Request ID
    public const Byte Id = 0x6A;

    
    /// <summary>
    /// The reply keeps its own state field, separate from the request's, so the state sent back
    /// need not equal the one asked for.
    /// </summary>
    private DevicePowerState devicePowerState;
    
    /// Paramaterless contructor for normal initialisation
    public SetPowerState_Response()
    {
      devicePowerState=DevicePowerState.None;
    }
    /// Constructor for SetPowerState_Response initialisation
    public SetPowerState_Response(DevicePowerState devicePowerState)
    {
      this.devicePowerState=devicePowerState;
    }
    
    ///Power State Acctually reached by the device
    [Description(@"Power State Acctually reached by the device")]

    public DevicePowerState DevicePowerState
    { 
      get { return devicePowerState; }
      set { devicePowerState=value;  }
    }
    
    //omplimented from base
    
    [DefaultValue(false)]
    public override Boolean IsInternal { get { return false; } }
    
    [Browsable(false)]
    public override Byte Func_Id { get{ return Id;} }
    
    [Browsable(false)]
    public override string Func_Name { get{ return "SetPowerState";} }
    
    [Browsable(false)]
    public override Byte Func_InterfaceId { get{ return 0x01;} }
    
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get{ return 30;} }
    
    /// Serialzes the SetPowerState_Response from later travel over a binary network
    /// \param writer <c>BinaryWriter</c> thats write the Response
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The reply body is the single enum value, in the same form the request uses.
        CalrivoSerializeRoot.WriteEnum<DevicePowerState>(devicePowerState, writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// Parses the SetPowerState_Response from binary network-transfer
    /// \param reader <c>BinaryReader</c> that has the Response waiting
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Parsed is set to Ok only once the enum has been read. A failed read leaves it Failed and
        // rethrows.
        devicePowerState=(DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
        Parsed=ParsedStatus.Ok;    
      }
      catch (Exception)
      {
        Parsed=ParsedStatus.Failed;
        throw;
      }
    } 
  }
}
