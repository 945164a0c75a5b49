/*
 * Defines the wire payloads of a supervisor diagnostic interface: four value types, one event, and
 * three request/response pairs with function ids 1 to 3 on interface 0xFE. Each class with fields
 * writes them to a BinaryWriter in declaration order and reads them back in that same order with
 * Globals.UnPack or CalrivoSerializeRoot.ReadEnum, so the two methods of a class must change
 * together. Parsing sets the inherited Parsed flag to OK only after every field is read, and to
 * UnParseable when a read throws, before rethrowing. The value types compare field by field and
 * all return one constant hash code.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpInternal;
using Brimeto.Core.XnpProtocol;
namespace Brimeto.Core.SupervisorDiagnostic
{
  /// <summary>
  /// Pairs a target power state with the request status and error details for a transition to that
  /// state. It is tagged with type id 65027, which Type_Id returns for any instance.
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  [DataAttribute]
  public class StateTransitionResult : DeviceValueType
  {
    /// <summary>
    /// Because TypeId is a public const, its value is copied into callers when they are compiled,
    /// so changing it needs dependent assemblies rebuilt as well.
    /// </summary>
    public const ushort TypeId = 65027;
    /// <summary>
    /// The default instance holds DevicePowerState.None, RequestStatus.Ok and a fresh GenericError,
    /// so genericError is not null and ToBinaryStream can write it at once.
    /// </summary>
    public StateTransitionResult()
    {
      this.stateId = DevicePowerState.None;
      this.requestStatus = RequestStatus.Ok;
      this.genericError = new GenericError();
    }
    
    /// <summary>
    /// Stores the given references as they are. A null genericError makes later Equals and
    /// ToBinaryStream calls throw NullReferenceException when they reach that field.
    /// </summary>
    public StateTransitionResult(DevicePowerState stateId, RequestStatus requestStatus, GenericError genericError)
    {
      this.stateId = stateId;
      this.requestStatus = requestStatus;
      this.genericError = genericError;
    }
    
    [Description("The state that was intended to be reached")]
    public DevicePowerState StateId
    {
      get { return stateId; }
      set { stateId = value; }
    }

    [Description("The request status that was detected for the transition")]
    public RequestStatus RequestStatus
    {
      get { return requestStatus; }
      set { requestStatus = value; }
    }

    [Description("Error information if available")]
    public GenericError GenericError
    {
      get { return genericError; }
      set { genericError = value; }
    }

    override public ushort Type_Id
    {
      get { return TypeId; }
    }
    
    /// <summary>
    /// Every instance returns 0. This stays consistent with the field-wise Equals even though the
    /// setters let fields change after insertion, but in hashed collections all instances share one
    /// bucket and are told apart by Equals alone.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }
    
    public override bool Equals(Object obj)
    {
      // Field-wise comparison applies only when obj is exactly StateTransitionResult. A derived
      // type fails the GetType test and goes to base.Equals.
      if (obj == null) return false;
      if (obj.GetType() == typeof(StateTransitionResult))
      {
        StateTransitionResult value = (StateTransitionResult)obj;
        // Each field uses its own Equals, so the first mismatch returns false and the later fields
        // are not compared.
        if (!(stateId).Equals(value.stateId)) return false;
        if (!(requestStatus).Equals(value.requestStatus)) return false;
        if (!(genericError).Equals(value.genericError)) return false;
        return true;
      }
      // For any other type the answer comes from DeviceValueType's Equals.
      return base.Equals(obj);
    }
    
    /// <summary>
    /// Casting to object keeps the null tests from calling this operator again. Two nulls are
    /// equal, and a null left side with a non-null right side is unequal. A non-null left side
    /// defers to Equals, which returns false for a null right side.
    /// </summary>
    public static bool operator ==(StateTransitionResult a, StateTransitionResult b)
    {
      if (((object)a == null) && ((object)b == null))  return true;
      if ((object)a == null) return false;
      return a.Equals(b);
    }
    
    public static bool operator !=(StateTransitionResult a, StateTransitionResult b)
    {
      // Defined as the negation of ==, so the two operators cannot disagree.
      return (a == b) == false;
    }
    
    //deviceValueType///////////////////////////////////////////
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // Writes the two enums through WriteEnum and then the nested GenericError, in the order
      // ParseBinaryStream reads them. The catch rethrows with a bare throw, so the caller gets the
      // original exception and stack trace.
      try
      {
        CalrivoSerializeRoot.WriteEnum<DevicePowerState>(this.stateId, writer);
        CalrivoSerializeRoot.WriteEnum<RequestStatus>(this.requestStatus, writer);
        this.genericError.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }
    
    /// <summary>
    /// Reads the values back in write order. The enum results are cast to their enum types, and
    /// Globals.UnPack rebuilds the GenericError straight into the field.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        this.stateId = (DevicePowerState)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
        this.requestStatus = (RequestStatus)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<RequestStatus>(reader);
        Globals.UnPack<GenericError>(reader, out this.genericError);
        // This is reached only after the last read returns, so OK means every field was read.
        Parsed = ParsedStatus.OK;
      }
      catch(Exception)
      {
        // Fields assigned before the failing read keep their new values. Parsed records the
        // failure, and the exception still reaches the caller.
        this.Parsed = ParsedStatus.UnParseable;
        throw;
      }
    }
    ////////////////////////////////////////////////////
    private DevicePowerState stateId;
    private RequestStatus requestStatus;
    private GenericError genericError;
  }
}
namespace Brimeto.Core.SupervisorDiagnostic
{
  /// <summary>
  /// Names one device by its TU8 type and TU32 serial and carries the TU32 test mode set for it,
  /// under type id 65028. Each value writes itself through its own ToBinaryStream.
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  [DataAttribute]
  public class TestModeInfo : DeviceValueType
  {
    public const ushort TypeId = 65028;
    /// <summary>
    /// Every field starts as a fresh instance rather than null, so a default object can be
    /// serialized or compared directly.
    /// </summary>
    public TestModeInfo()
    {
      this.deviceType = new TU8();
      this.deviceSerial = new TU32();
      this.testMode = new TU32();
    }
    
    public TestModeInfo(TU8 deviceType, TU32 deviceSerial, TU32 testMode)
    {
      this.deviceType = deviceType;
      this.deviceSerial = deviceSerial;
      this.testMode = testMode;
    }
    
    [Description("Device type specified for the device")]
    public TU8 DeviceType
    {
      get { return deviceType; }
      set { deviceType = value; }
    }

    [Description("Serial number specified for the device")]
    public TU32 DeviceSerial
    {
      get { return deviceSerial; }
      set { deviceSerial = value; }
    }

    [Description("Test mode specified for the device")]
    public TU32 TestMode
    {
      get { return testMode; }
      set { testMode = value; }
    }

    override public ushort Type_Id
    {
      get { return TypeId; }
    }
    
    public override int GetHashCode()
    {
      return 0;
    }
    
    public override bool Equals(Object obj)
    {
      if (obj == null) return false;
      // Only an exact TestModeInfo is compared field by field. Anything else, including
      // subclasses, falls to base.Equals.
      if (obj.GetType() == typeof(TestModeInfo))
      {
        TestModeInfo value = (TestModeInfo)obj;
        if (!(deviceType).Equals(value.deviceType)) return false;
        if (!(deviceSerial).Equals(value.deviceSerial)) return false;
        if (!(testMode).Equals(value.testMode)) return false;
        return true;
      }
      return base.Equals(obj);
    }
    
    public static bool operator ==(TestModeInfo a, TestModeInfo b)
    {
      // Two null operands are equal. A null left operand against a live object is not. Otherwise
      // the call goes to Equals, which handles a null right operand.
      if (((object)a == null) && ((object)b == null))  return true;
      if ((object)a == null) return false;
      return a.Equals(b);
    }
    
    public static bool operator !=(TestModeInfo a, TestModeInfo b)
    {
      return (a == b) == false;
    }
    
    //deviceValueType///////////////////////////////////////////
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // The byte layout is deviceType, deviceSerial, testMode. Inserting or reordering a field
      // here without the same change in ParseBinaryStream makes every later field be read from the
      // wrong bytes.
      try
      {
        this.deviceType.ToBinaryStream(writer);
        this.deviceSerial.ToBinaryStream(writer);
        this.testMode.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // Each UnPack call fills the field through its out parameter, replacing the instance the
        // constructor created.
        Globals.UnPack<TU8>(reader, out this.deviceType);
        Globals.UnPack<TU32>(reader, out this.deviceSerial);
        Globals.UnPack<TU32>(reader, out this.testMode);
        Parsed = ParsedStatus.OK;
      }
      catch(Exception)
      {
        // A failure leaves the earlier fields updated and the later ones unchanged, with Parsed
        // set to UnParseable.
        this.Parsed = ParsedStatus.UnParseable;
        throw;
      }
    }
    ////////////////////////////////////////////////////
    private TU8 deviceType;
    private TU32 deviceSerial;
    private TU32 testMode;
  }
}
namespace Brimeto.Core.SupervisorDiagnostic
{
  /// <summary>
  /// Snapshot of one network adapter under type id 65029. It holds a TStringA name, two TStringW
  /// texts, a TArray&lt;TU8&gt; hardware address, and four TU32 values for address, mask, gateway
  /// and flags.
  /// </summary>
  [DataAttribute]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class NetworkAdapterInfo : DeviceValueType
  {
    public const ushort TypeId = 65029;
    /// <summary>
    /// All eight fields start as empty or fresh instances, so a default object serializes without
    /// null checks.
    /// </summary>
    public NetworkAdapterInfo()
    {
      this.name = new TStringA();
      this.friendlyName = new TStringW();
      this.description = new TStringW();
      this.mediaAccessControl = new TArray<TU8>();
      this.tcpIpAddress = new TU32();
      this.tcpIpMask = new TU32();
      this.gateway = new TU32();
      this.flags = new TU32();
    }
    
    /// <summary>
    /// The eight arguments are stored without copying or validation. Any null among them breaks
    /// Equals and ToBinaryStream when that field is reached.
    /// </summary>
    public NetworkAdapterInfo(TStringA name, TStringW friendlyName, TStringW description, TArray<TU8> mediaAccessControl, TU32 tcpIpAddress, TU32 tcpIpMask, TU32 gateway, TU32 flags)
    {
      this.name = name;
      this.friendlyName = friendlyName;
      this.description = description;
      this.mediaAccessControl = mediaAccessControl;
      this.tcpIpAddress = tcpIpAddress;
      this.tcpIpMask = tcpIpMask;
      this.gateway = gateway;
      this.flags = flags;
    }
    
    [Description("Name of the adapter with which these addresses are associated. Unlike an adapter's " +
"friendly name, the adapter name is permanent and cannot be modified by the user")]
    public TStringA Name
    {
      get { return name; }
      set { name = value; }
    }

    [Description("A user-friendly name for the adapter")]
    public TStringW FriendlyName
    {
      get { return friendlyName; }
      set { friendlyName = value; }
    }

    [Description("A description for the adapter")]
    public TStringW Description
    {
      get { return description; }
      set { description = value; }
    }

    [Description("Media access control (MAC) address for this network adapter")]
    public TU8[] MediaAccessControl
    {
      get { return mediaAccessControl; }
      set { mediaAccessControl = value; }
    }

    [Description("IP address for the adapter")]
    public TU32 TcpIpAddress
    {
      get { return tcpIpAddress; }
      set { tcpIpAddress = value; }
    }

    [Description("Subnet mask for the adapter")]
    public TU32 TcpIpMask
    {
      get { return tcpIpMask; }
      set { tcpIpMask = value; }
    }

    [Description("Default gateway")]
    public TU32 Gateway
    {
      get { return gateway; }
      set { gateway = value; }
    }

    [Description("A set of flags specifying various settings for the adapter")]
    public TU32 Flags
    {
      get { return flags; }
      set { flags = value; }
    }

    override public ushort Type_Id
    {
      get { return TypeId; }
    }
    
    public override int GetHashCode()
    {
      return 0;
    }
    
    /// <summary>
    /// The comparison runs in field order and stops at the first difference. The MAC array is
    /// compared by TArray&lt;TU8&gt;'s own Equals.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if (obj == null) return false;
      if (obj.GetType() == typeof(NetworkAdapterInfo))
      {
        NetworkAdapterInfo value = (NetworkAdapterInfo)obj;
        if (!(name).Equals(value.name)) return false;
        if (!(friendlyName).Equals(value.friendlyName)) return false;
        if (!(description).Equals(value.description)) return false;
        if (!(mediaAccessControl).Equals(value.mediaAccessControl)) return false;
        if (!(tcpIpAddress).Equals(value.tcpIpAddress)) return false;
        if (!(tcpIpMask).Equals(value.tcpIpMask)) return false;
        if (!(gateway).Equals(value.gateway)) return false;
        if (!(flags).Equals(value.flags)) return false;
        return true;
      }
      return base.Equals(obj);
    }
    
    public static bool operator ==(NetworkAdapterInfo a, NetworkAdapterInfo b)
    {
      if (((object)a == null) && ((object)b == null))  return true;
      if ((object)a == null) return false;
      return a.Equals(b);
    }
    
    public static bool operator !=(NetworkAdapterInfo a, NetworkAdapterInfo b)
    {
      return (a == b) == false;
    }
    
    //deviceValueType///////////////////////////////////////////
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // Layout order is name, friendlyName, description, the MAC array, then address, mask,
      // gateway and flags. Each item has to be read in turn before the next can be found.
      try
      {
        this.name.ToBinaryStream(writer);
        this.friendlyName.ToBinaryStream(writer);
        this.description.ToBinaryStream(writer);
        this.mediaAccessControl.ToBinaryStream(writer);
        this.tcpIpAddress.ToBinaryStream(writer);
        this.tcpIpMask.ToBinaryStream(writer);
        this.gateway.ToBinaryStream(writer);
        this.flags.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // Reads mirror the write order item for item. Globals.UnPack is given the exact wrapper
        // type of each field.
        Globals.UnPack<TStringA>(reader, out this.name);
        Globals.UnPack<TStringW>(reader, out this.friendlyName);
        Globals.UnPack<TStringW>(reader, out this.description);
        Globals.UnPack<TArray<TU8>>(reader, out this.mediaAccessControl);
        Globals.UnPack<TU32>(reader, out this.tcpIpAddress);
        Globals.UnPack<TU32>(reader, out this.tcpIpMask);
        Globals.UnPack<TU32>(reader, out this.gateway);
        Globals.UnPack<TU32>(reader, out this.flags);
        // OK is set only after flags, the last of the eight items, has been read.
        Parsed = ParsedStatus.OK;
      }
      catch(Exception)
      {
        // Items read before the exception stay in the object even though it is marked UnParseable.
        this.Parsed = ParsedStatus.UnParseable;
        throw;
      }
    }
    ////////////////////////////////////////////////////
    private TStringA name;
    private TStringW friendlyName;
    private TStringW description;
    private TArray<TU8> mediaAccessControl;
    private TU32 tcpIpAddress;
    private TU32 tcpIpMask;
    private TU32 gateway;
    private TU32 flags;
  }
}
namespace Brimeto.Core.SupervisorDiagnostic
{
  /// <summary>
  /// Describes where a process console stream goes as an append mode and a file name, under type id
  /// 65030. No code in this class replaces an empty file name with another value.
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  [DataAttribute]
  public class ConsoleTarget : DeviceValueType
  {
    public const ushort TypeId = 65030;
    /// <summary>
    /// The default is ConsoleAppendMode.None with an empty TStringW file name.
    /// </summary>
    public ConsoleTarget()
    {
      this.appendMode = ConsoleAppendMode.None;
      this.filename = new TStringW();
    }
    
    public ConsoleTarget(ConsoleAppendMode appendMode, TStringW filename)
    {
      this.appendMode = appendMode;
      this.filename = filename;
    }
    
    [Description("Not used/Create new/Append existing/Redirect to other pipe")]
    public ConsoleAppendMode AppendMode
    {
      get { return appendMode; }
      set { appendMode = value; }
    }

    [Description("fullname with path to file that stores this console output (can be empty, then \"nul\"" +
" is used for create/append and (and-sign)1 for redirect)")]
    public TStringW Filename
    {
      get { return filename; }
      set { filename = value; }
    }

    override public ushort Type_Id
    {
      get { return TypeId; }
    }
    
    public override int GetHashCode()
    {
      return 0;
    }
    
    public override bool Equals(Object obj)
    {
      if (obj == null) return false;
      if (obj.GetType() == typeof(ConsoleTarget))
      {
        ConsoleTarget value = (ConsoleTarget)obj;
        // Mode and file name both have to match for two targets to be equal.
        if (!(appendMode).Equals(value.appendMode)) return false;
        if (!(filename).Equals(value.filename)) return false;
        return true;
      }
      return base.Equals(obj);
    }
    
    public static bool operator ==(ConsoleTarget a, ConsoleTarget b)
    {
      if (((object)a == null) && ((object)b == null))  return true;
      if ((object)a == null) return false;
      return a.Equals(b);
    }
    
    public static bool operator !=(ConsoleTarget a, ConsoleTarget b)
    {
      return (a == b) == false;
    }
    
    //deviceValueType///////////////////////////////////////////
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The enum goes first through WriteEnum, then the file name. ParseBinaryStream reads them
        // in that order.
        CalrivoSerializeRoot.WriteEnum<ConsoleAppendMode>(this.appendMode, writer);
        this.filename.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // The append mode has to be read before the file name, because the name's bytes follow the
        // enum's.
        this.appendMode = (ConsoleAppendMode)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<ConsoleAppendMode>(reader);
        Globals.UnPack<TStringW>(reader, out this.filename);
        Parsed = ParsedStatus.OK;
      }
      catch(Exception)
      {
        this.Parsed = ParsedStatus.UnParseable;
        throw;
      }
    }
    ////////////////////////////////////////////////////
    private ConsoleAppendMode appendMode;
    private TStringW filename;
  }
}
namespace Brimeto.Core.SupervisorDiagnostic
{
  //________________________________________________________________________________________________________________________
  //Event
  [DeviceEvent]
  public class RunProcessCompleted_Event : DeviceEventFromServer<RunProcessCompleted_Event>
  {
    /// <summary>
    /// Event number 19 on interface 0xFE reports a finished process: its exit code, elapsed time,
    /// and the two files holding its standard and error output. Func_Id returns this constant, so
    /// the two cannot drift apart.
    /// </summary>
    public new const byte Id = 19; //(RunProcessCompleted...)
//event///////////////////////////////////////////
    public RunProcessCompleted_Event()
    {
      // The default exit code is 0x00FFFFFF, not 0, so a default-constructed event does not carry
      // exit code 0. Execution time starts at 0.
      this.exitCode = new TU32(0x00FFFFFF);
      this.executionTime = new TU64(0);
      this.outputFile = new TStringW();
      this.errorFile = new TStringW();
    }
    
    /// <summary>
    /// Arguments are stored as given. ToBinaryStream calls each one, so none may be null.
    /// </summary>
    public RunProcessCompleted_Event(TU32 exitCode, TU64 executionTime, TStringW outputFile, TStringW errorFile)
    {
      this.exitCode = exitCode;
      this.executionTime = executionTime;
      this.outputFile = outputFile;
      this.errorFile = errorFile;
    }
    
    [Description("Exit code returned by the process")]
    public TU32 ExitCode
    {
      get { return exitCode; }
      set { exitCode = value; }
    }

    [Description("The elapsed time for the execution of the process [ms]")]
    public TU64 ExecutionTime
    {
      get { return executionTime; }
      set { executionTime = value; }
    }

    [Description("File containing standard output from the process")]
    public TStringW OutputFile
    {
      get { return outputFile; }
      set { outputFile = value; }
    }

    [Description("File containing the error output from the process")]
    public TStringW ErrorFile
    {
      get { return errorFile; }
      set { errorFile = value; }
    }

    [Browsable(false)]
    override public Byte Func_Id
    {
      get { return Id; }
    }
    
    /// <summary>
    /// IsInternal is fixed at false. The DefaultValue attribute tells property grids that false is
    /// the default.
    /// </summary>
    [DefaultValue(false)]
    override public Boolean IsInternal
    {
      get { return false; }
    }
    
    /// <summary>
    /// Func_Name, Func_InterfaceId and Func_Id together identify the event. Browsable(false) hides
    /// them from property grids while the payload properties stay visible.
    /// </summary>
    [Browsable(false)]
    override public String Func_Name
    {
      get { return "RunProcessCompleted"; }
    }
    
    [Browsable(false)]
    override public Byte Func_InterfaceId
    {
      get { return 0xFE; }
    }
    
    //DeviceValueType///////////////////////////////////////////
    override public void ToBinaryStream(BinaryWriter writer)
    {
      // Payload order is exitCode as TU32, executionTime as TU64, then outputFile and errorFile.
      try
      {
        this.exitCode.ToBinaryStream(writer);
        this.executionTime.ToBinaryStream(writer);
        this.outputFile.ToBinaryStream(writer);
        this.errorFile.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }
    
    override public void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // Reads follow the write order. The TU64 needs its own UnPack type argument so that the
        // right reader is used for the wider value.
        Globals.UnPack<TU32>(reader, out this.exitCode);
        Globals.UnPack<TU64>(reader, out this.executionTime);
        Globals.UnPack<TStringW>(reader, out this.outputFile);
        Globals.UnPack<TStringW>(reader, out this.errorFile);
        Parsed = ParsedStatus.OK;
      }
      catch(Exception)
      {
        // A failed read leaves the event partly updated and marked UnParseable, then rethrows.
        this.Parsed = ParsedStatus.UnParseable;
        throw;
      }
    }
    ////////////////////////////////////////////////////
    private TU32 exitCode;
    private TU64 executionTime;
    private TStringW outputFile;
    private TStringW errorFile;
//_event///////////////////////////////////////////
  }
}
namespace Brimeto.Core.SupervisorDiagnostic
{
  /// <summary>
  /// Request with function id 1 on interface 0xFE that carries no arguments. ToBinaryStream writes
  /// nothing and ParseBinaryStream reads nothing, so the message is identified only by its ids.
  /// </summary>
  [RequestAttribute]
  [Description("Fills the variable MountedVariablesV2 with a list consisting of all devices present in " +
"system. List of mounted devices is expected to be reported in from devices at " +
"startup otherwise errors are genereated.")]
  public class AutoConfigMountedDevices_Request : DeviceRequest<AutoConfigMountedDevices_Request>
  {
    public new const byte Id = 1; //(AutoConfigMountedDevices...)
//request///////////////////////////////////////////
    public AutoConfigMountedDevices_Request()
    {
    }
    
    /// <summary>
    /// IsInternal is false. The DefaultValue attribute marks false as the default for property
    /// grids.
    /// </summary>
    [DefaultValue(false)]
    override public Boolean IsInternal
    {
      get { return false; }
    }
    
    /// <summary>
    /// The literal 1 here repeats Id. Changing one without the other makes the constant and the id
    /// returned at run time disagree.
    /// </summary>
    [Browsable(false)]
    override public Byte Func_Id
    {
      get { return 1; }
    }
    
    [Browsable(false)]
    override public String Func_Name
    {
      get { return "AutoConfigMountedDevices"; }
    }
    
    [Browsable(false)]
    override public Byte Func_InterfaceId
    {
      get { return 0xFE; }
    }
    
    /// <summary>
    /// The timeout value 2 is cast from ushort to TU16. The same value appears in every request and
    /// response in this namespace.
    /// </summary>
    [Browsable(false)]
    override public TU16 DefaultTimeOut
    {
      get { return (TU16)(ushort)2; }
    }
    
    //DeviceValueType///////////////////////////////////////////
    override public void ToBinaryStream(BinaryWriter writer)
    {
      // The try block is empty because there are no arguments, so the request body is zero bytes.
      try
      {
      }
      catch(Exception)
      {
        throw;
      }
    }
    
    override public void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // With nothing to read, parsing marks the message OK without touching the reader.
        Parsed = ParsedStatus.OK;
      }
      catch(Exception)
      {
        this.Parsed = ParsedStatus.UnParseable;
        throw;
      }
    }
    ////////////////////////////////////////////////////
    //_request///////////////////////////////////////////
  }
}
namespace Brimeto.Core.SupervisorDiagnostic
{
  //________________________________________________________________________________________________________________________
  //Command response
  [ResponseAttribute]
  [Description("Fills the variable MountedVariablesV2 with a list consisting of all devices present in " +
"system. List of mounted devices is expected to be reported in from devices at " +
"startup otherwise errors are genereated.")]
  public class AutoConfigMountedDevices_Response : DeviceResponse<AutoConfigMountedDevices_Response>
  {
    /// <summary>
    /// Reply to the id-1 request. It has the same Func_Id, Func_Name, interface 0xFE and timeout,
    /// and also no payload, so its arrival is the whole answer.
    /// </summary>
    public new const byte Id = 1; //(AutoConfigMountedDevices...)
//response///////////////////////////////////////////
    public AutoConfigMountedDevices_Response()
    {
    }
    
    [DefaultValue(false)]
    override public Boolean IsInternal
    {
      get { return false; }
    }
    
    [Browsable(false)]
    override public Byte Func_Id
    {
      get { return 1; }
    }
    
    [Browsable(false)]
    override public String Func_Name
    {
      get { return "AutoConfigMountedDevices"; }
    }
    
    [Browsable(false)]
    override public Byte Func_InterfaceId
    {
      get { return 0xFE; }
    }
    
    [Browsable(false)]
    override public TU16 DefaultTimeOut
    {
      get { return (TU16)(ushort)2; }
    }
    
    //DeviceValueType///////////////////////////////////////////
    override public void ToBinaryStream(BinaryWriter writer)
    {
      // An empty body is written, matching the request.
      try
      {
      }
      catch(Exception)
      {
        throw;
      }
    }
    
    override public void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // The reader is left untouched and the message is marked OK.
        Parsed = ParsedStatus.OK;
      }
      catch(Exception)
      {
        this.Parsed = ParsedStatus.UnParseable;
        throw;
      }
    }
    ////////////////////////////////////////////////////
    //_response///////////////////////////////////////////
  }
}
namespace Brimeto.Core.SupervisorDiagnostic
{
  //________________________________________________________________________________________________________________________
  //Command request
  [RequestAttribute]
  [Description("Function looks in the registry key for enabled telnet server application. Returns " +
"the result.")]
  public class CheckLockedOperatingSystem_Request : DeviceRequest<CheckLockedOperatingSystem_Request>
  {
    /// <summary>
    /// Request with function id 2 and no arguments. The answer comes back in
    /// CheckLockedOperatingSystem_Response as one TBool.
    /// </summary>
    public new const byte Id = 2; //(CheckLockedOperatingSystem...)
//request///////////////////////////////////////////
    public CheckLockedOperatingSystem_Request()
    {
    }
    
    [DefaultValue(false)]
    override public Boolean IsInternal
    {
      get { return false; }
    }
    
    [Browsable(false)]
    override public Byte Func_Id
    {
      // Func_Id repeats Id as a literal. Both must match the response's id 2 for the pair to line
      // up by number.
      get { return 2; }
    }
    
    [Browsable(false)]
    override public String Func_Name
    {
      get { return "CheckLockedOperatingSystem"; }
    }
    
    [Browsable(false)]
    override public Byte Func_InterfaceId
    {
      get { return 0xFE; }
    }
    
    [Browsable(false)]
    override public TU16 DefaultTimeOut
    {
      get { return (TU16)(ushort)2; }
    }
    
    //DeviceValueType///////////////////////////////////////////
    override public void ToBinaryStream(BinaryWriter writer)
    {
      // No arguments are sent, so nothing is written.
      try
      {
      }
      catch(Exception)
      {
        throw;
      }
    }
    
    override public void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        Parsed = ParsedStatus.OK;
      }
      catch(Exception)
      {
        this.Parsed = ParsedStatus.UnParseable;
        throw;
      }
    }
    ////////////////////////////////////////////////////
    //_request///////////////////////////////////////////
  }
}
namespace Brimeto.Core.SupervisorDiagnostic
{
  //________________________________________________________________________________________________________________________
  //Command response
  [ResponseAttribute]
  [Description("Function looks in the registry key for enabled telnet server application. Returns " +
"the result.")]
  public class CheckLockedOperatingSystem_Response : DeviceResponse<CheckLockedOperatingSystem_Response>
  {
    /// <summary>
    /// Reply to the id-2 request, carrying the single isLocked flag as its whole payload.
    /// </summary>
    public new const byte Id = 2; //(CheckLockedOperatingSystem...)
//response///////////////////////////////////////////
    public CheckLockedOperatingSystem_Response()
    {
      // The default isLocked is a fresh TBool, so serializing a default response writes that value
      // instead of failing on null.
      this.isLocked = new TBool();
    }
    
    /// <summary>
    /// The given TBool is stored as is. Passing null makes ToBinaryStream throw.
    /// </summary>
    public CheckLockedOperatingSystem_Response(TBool isLocked)
    {
      this.isLocked = isLocked;
    }
    
    [Description("Returns tru if the Os has locked telnet and communication manager.")]
    public TBool IsLocked
    {
      get { return isLocked; }
      set { isLocked = value; }
    }

    [DefaultValue(false)]
    override public Boolean IsInternal
    {
      get { return false; }
    }
    
    [Browsable(false)]
    override public Byte Func_Id
    {
      get { return 2; }
    }
    
    [Browsable(false)]
    override public String Func_Name
    {
      get { return "CheckLockedOperatingSystem"; }
    }
    
    [Browsable(false)]
    override public Byte Func_InterfaceId
    {
      get { return 0xFE; }
    }
    
    [Browsable(false)]
    override public TU16 DefaultTimeOut
    {
      get { return (TU16)(ushort)2; }
    }
    
    //DeviceValueType///////////////////////////////////////////
    override public void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The whole payload is this one TBool. ParseBinaryStream reads it back with UnPack.
        this.isLocked.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }
    
    override public void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // UnPack replaces isLocked with the value read from the stream.
        Globals.UnPack<TBool>(reader, out this.isLocked);
        Parsed = ParsedStatus.OK;
      }
      catch(Exception)
      {
        // When the flag cannot be read, the response is marked UnParseable and the exception
        // propagates.
        this.Parsed = ParsedStatus.UnParseable;
        throw;
      }
    }
    ////////////////////////////////////////////////////
    private TBool isLocked;
//_response///////////////////////////////////////////
  }
}
namespace Brimeto.Core.SupervisorDiagnostic
{
  //________________________________________________________________________________________________________________________
  //Command request
  [RequestAttribute]
  [Description("Also resets the systemtime counters (uptime and service time)")]
  public class ResetServiceStatus_Request : DeviceRequest<ResetServiceStatus_Request>
  {
    /// <summary>
    /// Request with function id 3 and no arguments. The body is empty in both directions.
    /// </summary>
    public new const byte Id = 3; //(ResetServiceStatus...)
//request///////////////////////////////////////////
    public ResetServiceStatus_Request()
    {
    }
    
    [DefaultValue(false)]
    override public Boolean IsInternal
    {
      get { return false; }
    }
    
    [Browsable(false)]
    override public Byte Func_Id
    {
      // The literal 3 repeats Id and must equal the response's Func_Id.
      get { return 3; }
    }
    
    [Browsable(false)]
    override public String Func_Name
    {
      get { return "ResetServiceStatus"; }
    }
    
    [Browsable(false)]
    override public Byte Func_InterfaceId
    {
      get { return 0xFE; }
    }
    
    [Browsable(false)]
    override public TU16 DefaultTimeOut
    {
      get { return (TU16)(ushort)2; }
    }
    
    //DeviceValueType///////////////////////////////////////////
    override public void ToBinaryStream(BinaryWriter writer)
    {
      // No arguments, so the written body is empty.
      try
      {
      }
      catch(Exception)
      {
        throw;
      }
    }
    
    override public void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        Parsed = ParsedStatus.OK;
      }
      catch(Exception)
      {
        this.Parsed = ParsedStatus.UnParseable;
        throw;
      }
    }
    ////////////////////////////////////////////////////
    //_request///////////////////////////////////////////
  }
}
namespace Brimeto.Core.SupervisorDiagnostic
{
  //________________________________________________________________________________________________________________________
  //Command response
  [ResponseAttribute]
  [Description("Also resets the systemtime counters (uptime and service time)")]
  public class ResetServiceStatus_Response : DeviceResponse<ResetServiceStatus_Response>
  {
    /// <summary>
    /// Empty reply to the id-3 request. It is matched to the request by the same Func_Id, Func_Name
    /// and interface 0xFE.
    /// </summary>
    public new const byte Id = 3; //(ResetServiceStatus...)
//response///////////////////////////////////////////
    public ResetServiceStatus_Response()
    {
    }
    
    [DefaultValue(false)]
    override public Boolean IsInternal
    {
      get { return false; }
    }
    
    [Browsable(false)]
    override public Byte Func_Id
    {
      get { return 3; }
    }
    
    [Browsable(false)]
    override public String Func_Name
    {
      get { return "ResetServiceStatus"; }
    }
    
    [Browsable(false)]
    override public Byte Func_InterfaceId
    {
      get { return 0xFE; }
    }
    
    [Browsable(false)]
    override public TU16 DefaultTimeOut
    {
      get { return (TU16)(ushort)2; }
    }
    
    //DeviceValueType///////////////////////////////////////////
    override public void ToBinaryStream(BinaryWriter writer)
    {
      // The reply carries no data, so nothing is written.
      try
      {
      }
      catch(Exception)
      {
        throw;
      }
    }
    
    override public void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // No fields are read. The reply is marked OK as soon as it is parsed.
        Parsed = ParsedStatus.OK;
      }
      catch(Exception)
      {
        this.Parsed = ParsedStatus.UnParseable;
        throw;
      }
    }
    ////////////////////////////////////////////////////
    //_response///////////////////////////////////////////
  }
}
