/*
 * Defines the serializable data for a supervisor interface: two LED-pattern value types, seven
 * events sent from the server, and a Subscribe request with its response. Each type writes its
 * fields to a BinaryWriter in declaration order in ToBinaryStream and reads them back in the same
 * order in ParseBinaryStream. On success ParseBinaryStream sets Parsed to Parsed; on any exception
 * it sets Failed and rethrows. Enum fields go through CalrivoSerializeRoot.WriteEnum and ReadEnum.
 * Composite fields write themselves and are read back with Globals.UnPack. Every message here
 * reports interface id 255 and IsInternal false.
 */
namespace Brimeto.Core.Supervisor
{
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using Brimeto.Core.CommonTypes;
	using Brimeto.Core.XnpProtocol;
	using Brimeto.Core.XnpInternal;
    using System;
	using System.IO;
	using System.ComponentModel;


	/// <summary>
	/// Value type that ties an LED duty-cycle sequence to a pair of controller state and radio. It
	/// is written as the state enum, then the radio enum, then the pattern array, and is identified
	/// in serialized data by TypeId.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class RadioLedPattern : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id, so code holding only a DeviceValueType can tell this type apart. It
		/// differs from the 0xFF0C used by LedPatternPair.
		/// </summary>
		public const ushort TypeId = 0xFF0B;
		override public ushort Type_Id { get { return TypeId; } }

		StateId state;
		LinkTypes radio;
		TArray<LedCycleDuty> pattern;

		/// <summary>
		/// Starts from the None and Invalid sentinels and an empty array, so a fresh instance has a
		/// pattern object that ToBinaryStream can write and Equals can compare.
		/// </summary>
		public RadioLedPattern()
		{
			state = StateId.None;
			radio = LinkTypes.Invalid;
			pattern = new TArray<LedCycleDuty>();
		}

		public RadioLedPattern(StateId state, LinkTypes radio, TArray<LedCycleDuty> pattern)
		{
			this.state = state;
			this.radio = radio;
			this.pattern = pattern;
		}

		/// <summary>The state the controller should be in, in order for the pattern to apply.</summary>
		[Description("The state the controller should be in, in order for the pattern to apply.")]
		public StateId State
		{
			get { return state; }
			set { state = (StateId)value; }
		}
		/// <summary>The radio that should be active in order for the pattern to apply.</summary>
		[Description("The radio that should be active in order for the pattern to apply.")]
		public LinkTypes Radio
		{
			get { return radio; }
			set { radio = (LinkTypes)value; }
		}
		/// <summary>The pattern that should be applied for in the specified state and radio.</summary>
		[Description("The pattern that should be applied for in the specified state and radio.")]
		public LedCycleDuty[] Pattern
		{
			// Callers and the property grid see a plain LedCycleDuty[], while serialization and
			// equality work on the TArray field; the cast operators convert in each direction.
			get { return (LedCycleDuty[])pattern; }
			set { pattern = (TArray<LedCycleDuty>)value; }
		}


		/// <summary>
		/// Every instance hashes to 0. This stays consistent with Equals even after the mutable
		/// fields change, but hashed collections must fall back to Equals for every lookup.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Compares fields only when the runtime type is exactly RadioLedPattern. It checks state,
		/// then radio, then pattern, and returns false at the first difference. Any other type, a
		/// subclass included, goes to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(RadioLedPattern))
			{
				RadioLedPattern obj2 = (RadioLedPattern)obj;


				if (state.Equals(obj2.state) == false) return false;

				if (radio.Equals(obj2.radio) == false) return false;

				// Whether two patterns count as equal is decided by TArray's own Equals, not by
				// this class.
				if (pattern.Equals(obj2.pattern) == false) return false;

				return true;
			}

			return base.Equals(obj);
		}

		/// <summary>
		/// Returns true when both sides are null and false when only a is null. Otherwise it defers
		/// to Equals, which returns false when only b is null. The object casts stop the null
		/// checks from calling this operator again.
		/// </summary>
		public static bool operator ==(RadioLedPattern a, RadioLedPattern b)
		{
			if ((object)a == null && (object)b == null)
				return true;

			if ((object)a == null)
				return false;

			return a.Equals(b);
		}

		public static bool operator !=(RadioLedPattern a, RadioLedPattern b)
		{
			return !(a == b);
		}


		#region Serialization

		/// <summary>
		/// Writes state, radio and pattern in that order. ParseBinaryStream must read in the same
		/// order, or every field after the first mismatch is read from the wrong bytes. The catch
		/// rethrows unchanged, so writer errors reach the caller as they were raised.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<StateId>(state, writer);

				CalrivoSerializeRoot.WriteEnum<LinkTypes>(radio, writer);

				pattern.ToBinaryStream(writer);
			}

			catch (System.Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// Reads the fields in write order and replaces each one as it goes. If the pattern read
		/// throws, state and radio already hold the new stream values, pattern has not been
		/// replaced by UnPack, and Parsed is Failed before the exception propagates.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				state = (StateId)CalrivoSerializeRoot.ReadEnum<StateId>(reader);

				radio = (LinkTypes)CalrivoSerializeRoot.ReadEnum<LinkTypes>(reader);

				// UnPack returns the pattern through an out parameter, so on a normal return it
				// assigns the field in place of the array a constructor set.
				Globals.UnPack(reader, out pattern);

				Parsed = ParsedStatus.Parsed;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}

		}

		#endregion
	}


	/// <summary>
	/// Value type that ties an LED duty-cycle sequence to an LedPatternType. It has the same layout
	/// and equality rules as RadioLedPattern without the radio field, and is written as the type
	/// enum followed by the pattern array.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class LedPatternPair : DeviceValueType
	{
		/// <summary>
		/// Type id for this value, distinct from RadioLedPattern's 0xFF0B.
		/// </summary>
		public const ushort TypeId = 0xFF0C;
		override public ushort Type_Id { get { return TypeId; } }

		LedPatternType type;
		TArray<LedCycleDuty> pattern;

		/// <summary>
		/// None plus an empty array give a default that can be written and compared without meeting
		/// a null pattern.
		/// </summary>
		public LedPatternPair()
		{
			type = LedPatternType.None;
			pattern = new TArray<LedCycleDuty>();
		}

		public LedPatternPair(LedPatternType type, TArray<LedCycleDuty> pattern)
		{
			this.type = type;
			this.pattern = pattern;
		}

		[Description("")]
		public LedPatternType Type
		{
			get { return type; }
			set { type = (LedPatternType)value; }
		}
		/// <summary>The led pattern</summary>
		[Description("The led pattern.")]
		public LedCycleDuty[] Pattern
		{
			// Same array-to-TArray conversion through the cast operators as
			// RadioLedPattern.Pattern.
			get { return (LedCycleDuty[])pattern; }
			set { pattern = (TArray<LedCycleDuty>)value; }
		}


		/// <summary>
		/// Constant hash, as in RadioLedPattern, so equal pairs always hash alike whatever their
		/// field values.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Requires an exact runtime type match. The type enum is compared first, so a type
		/// mismatch returns false without comparing the arrays.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(LedPatternPair))
			{
				LedPatternPair obj2 = (LedPatternPair)obj;


				if (type.Equals(obj2.type) == false) return false;

				if (pattern.Equals(obj2.pattern) == false) return false;

				return true;
			}

			return base.Equals(obj);
		}

		/// <summary>
		/// Same null handling as the RadioLedPattern operator: both null is true, a null left side
		/// is false, and anything else goes to Equals.
		/// </summary>
		public static bool operator ==(LedPatternPair a, LedPatternPair b)
		{
			if ((object)a == null && (object)b == null)
				return true;

			if ((object)a == null)
				return false;

			return a.Equals(b);
		}

		public static bool operator !=(LedPatternPair a, LedPatternPair b)
		{
			return !(a == b);
		}


		#region Serialization

		/// <summary>
		/// Writes the type enum, then the pattern; the order matches ParseBinaryStream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<LedPatternType>(type, writer);

				pattern.ToBinaryStream(writer);
			}

			catch (System.Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// If the pattern read fails, type already holds the value from the stream, Parsed becomes
		/// Failed, and the exception propagates.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				type = (LedPatternType)CalrivoSerializeRoot.ReadEnum<LedPatternType>(reader);

				Globals.UnPack(reader, out pattern);

				Parsed = ParsedStatus.Parsed;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}

		}

		#endregion
	}


	#region Events

	#region Base event
	
	#endregion Base event


	/// <summary>IDs of supervisor events</summary>
	#region Trace

	[DeviceEvent]
	public class Trace_Event : DeviceEventFromServer<Trace_Event>
	{
		#region Constants

		/// <summary>
		/// Function id of the trace event. The seven event classes here use the distinct ids 0x01
		/// to 0x07. The payload is a TraceHeader followed by an opaque blob.
		/// </summary>
		public const byte Id = 0x01;
		
		#endregion

		#region Fields

		Brimeto.Core.CommonTypes.TraceHeader traceHeader;
		TBlob traceData;
		
		#endregion
				
		#region Construction / Destruction

		/// <summary>
		/// Allocates an empty header and blob so a default-built event can be serialized without
		/// null fields.
		/// </summary>
		public Trace_Event()
		{
			traceHeader = new Brimeto.Core.CommonTypes.TraceHeader();
			traceData = new TBlob();
		}
		
		public Trace_Event(Brimeto.Core.CommonTypes.TraceHeader traceHeader,TBlob traceData)
		{
			this.traceHeader = traceHeader;
			this.traceData = traceData;
		}
		#endregion
		
		#region Public properties
		
		/// <summary>The trace header contains information from the trace sender, and also an id for the data type sent.</summary>
		[Description("The trace header contains information from the trace sender, and also an id for the data type sent.")]
		public Brimeto.Core.CommonTypes.TraceHeader TraceHeader
		{
			get { return traceHeader; }
			set { traceHeader = (Brimeto.Core.CommonTypes.TraceHeader)value; }
		}
		/// <summary>The trace data sent is embedded in an anonymous binary stream (blob).</summary>
		[Description("The trace data sent is embedded in an anonymous binary stream (blob).")]
		public TBlob TraceData
		{
			get { return traceData; }
			set { traceData = (TBlob)value; }
		}
		#endregion

		#region Func_Id

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		#endregion

		#region IsInternal

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		#endregion
		
		#region Func_Name

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "Trace"; }
		}

		#endregion
		
		#region Func_InterfaceId

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			// Interface id 255 is shared by every event, request and response in this file.
			get { return 255; }
		}

		#endregion		

		#region Serialization

		/// <summary>
		/// The header is written before the blob, and ParseBinaryStream reads them in that order.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				traceHeader.ToBinaryStream(writer);


				traceData.ToBinaryStream(writer);
				
			}

			catch (System.Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// If the blob read throws, traceHeader has already been replaced with the stream's header
		/// while traceData keeps its earlier value, and Parsed is Failed.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

				Globals.UnPack(reader, out traceHeader);

				Globals.UnPack(reader, out traceData);
				
				Parsed = ParsedStatus.Parsed;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion
	}

	#endregion


	/// <summary>IDs of supervisor events</summary>
	#region Log

	[DeviceEvent]
	public class Log_Event : DeviceEventFromServer<Log_Event>
	{
		#region Constants

		/// <summary>
		/// Log event id. The payload has the same two-part shape as Trace_Event, but with an
		/// XnpHeader in front of the payload blob.
		/// </summary>
		public const byte Id = 0x02;
		
		#endregion

		#region Fields

		XnpHeader xnpHeadData;
		TBlob payloadData;
		
		#endregion
				
		#region Construction / Destruction

		/// <summary>
		/// The default header and blob let a fresh event be written straight away.
		/// </summary>
		public Log_Event()
		{
			xnpHeadData = new XnpHeader();
			payloadData = new TBlob();
		}
		
		public Log_Event(XnpHeader xnpHeadData,TBlob payloadData)
		{
			this.xnpHeadData = xnpHeadData;
			this.payloadData = payloadData;
		}
		#endregion
		
		#region Public properties
		
		[Description("")]
		public XnpHeader XnpHeadData
		{
			get { return xnpHeadData; }
			set { xnpHeadData = (XnpHeader)value; }
		}
		[Description("")]
		public TBlob PayloadData
		{
			get { return payloadData; }
			set { payloadData = (TBlob)value; }
		}
		#endregion

		#region Func_Id

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		#endregion

		#region IsInternal

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		#endregion
		
		#region Func_Name

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "Log"; }
		}

		#endregion
		
		#region Func_InterfaceId

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		#endregion		

		#region Serialization

		/// <summary>
		/// The XNP header goes first and the payload blob second; the reader mirrors this.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				xnpHeadData.ToBinaryStream(writer);


				payloadData.ToBinaryStream(writer);
				
			}

			catch (System.Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// A failure while unpacking the payload leaves xnpHeadData already replaced and marks the
		/// event Failed.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

				Globals.UnPack(reader, out xnpHeadData);

				Globals.UnPack(reader, out payloadData);
				
				Parsed = ParsedStatus.Parsed;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion
	}

	#endregion


	/// <summary>
	/// The IDs of events that are sent out in relation to the network stack
	/// </summary>
	#region Network

	[DeviceEvent]
	public class Network_Event : DeviceEventFromServer<Network_Event>
	{
		#region Constants

		/// <summary>
		/// Network event id. The payload is a NetworkEventReason enum followed by the DeviceInfo of
		/// the device that raised it.
		/// </summary>
		public const byte Id = 0x03;
		
		#endregion

		#region Fields

		NetworkEventReason reason;
		DeviceInfo device;
		
		#endregion
				
		#region Construction / Destruction

		/// <summary>
		/// Reason None and an empty DeviceInfo form the default event.
		/// </summary>
		public Network_Event()
		{
			reason = NetworkEventReason.None;
			device = new DeviceInfo();
		}
		
		public Network_Event(NetworkEventReason reason,DeviceInfo device)
		{
			this.reason = reason;
			this.device = device;
		}
		#endregion
		
		#region Public properties
		
		/// <summary>Reason why the network event was generated.</summary>
		[Description("Reason why the network event was generated.")]
		public NetworkEventReason Reason
		{
			get { return reason; }
			set { reason = (NetworkEventReason)value; }
		}
		/// <summary>Identifier of the device/client which triggered the event.</summary>
		[Description("Identifier of the device/client which triggered the event.")]
		public DeviceInfo Device
		{
			get { return device; }
			set { device = (DeviceInfo)value; }
		}
		#endregion

		#region Func_Id

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		#endregion

		#region IsInternal

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		#endregion
		
		#region Func_Name

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "Network"; }
		}

		#endregion
		
		#region Func_InterfaceId

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		#endregion		

		#region Serialization

		/// <summary>
		/// The enum goes through CalrivoSerializeRoot and the device through its own
		/// ToBinaryStream. ParseBinaryStream mirrors this with ReadEnum and then UnPack.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				CalrivoSerializeRoot.WriteEnum<NetworkEventReason>(reason, writer);


				device.ToBinaryStream(writer);
				
			}

			catch (System.Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// If reading the device throws, reason has already been replaced and Parsed is Failed.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

				reason = (NetworkEventReason)CalrivoSerializeRoot.ReadEnum<NetworkEventReason>(reader);

				Globals.UnPack(reader, out device);
				
				Parsed = ParsedStatus.Parsed;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion
	}

	#endregion


	/// <summary>
	/// Event IDs related to the server device
	/// </summary>
	#region Server

	[DeviceEvent]
	public class Server_Event : DeviceEventFromServer<Server_Event>
	{
		#region Constants

		/// <summary>
		/// Server event id. The payload is a single ServerEventReason enum, the smallest event
		/// payload in this file.
		/// </summary>
		public const byte Id = 0x04;
		
		#endregion

		#region Fields

		ServerEventReason reason;
		
		#endregion
				
		#region Construction / Destruction

		/// <summary>
		/// Casting 0 yields the enum's zero value whether or not a member is named for it.
		/// StateChange_Event and DeviceStateChange_Event start their reasons the same way, while
		/// Network_Event and Session_Event use a named None.
		/// </summary>
		public Server_Event()
		{
			reason = (ServerEventReason)0;
		}
		
		public Server_Event(ServerEventReason reason)
		{
			this.reason = reason;
		}
		#endregion
		
		#region Public properties
		
		/// <summary>Reason why the server event was generated.</summary>
		[Description("Reason why the server event was generated.")]
		public ServerEventReason Reason
		{
			get { return reason; }
			set { reason = (ServerEventReason)value; }
		}
		#endregion

		#region Func_Id

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		#endregion

		#region IsInternal

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		#endregion
		
		#region Func_Name

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "Server"; }
		}

		#endregion
		
		#region Func_InterfaceId

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		#endregion		

		#region Serialization

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				// The whole payload is this one enum.
				CalrivoSerializeRoot.WriteEnum<ServerEventReason>(reason, writer);
				
			}

			catch (System.Exception)
			{
				throw;
			}

		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

				// With only one field to read, a failure here leaves reason unchanged and marks
				// the event Failed.
				reason = (ServerEventReason)CalrivoSerializeRoot.ReadEnum<ServerEventReason>(reader);
				
				Parsed = ParsedStatus.Parsed;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion
	}

	#endregion


	/// <summary>
	/// Event IDs regarding changing to a new state, e.g. executing and completing a state change
	/// </summary>
	#region StateChange

	[DeviceEvent]
	public class StateChange_Event : DeviceEventFromServer<StateChange_Event>
	{
		#region Constants

		/// <summary>
		/// StateChange event id. The payload is three enums: the state left, the state to reach,
		/// and the reason.
		/// </summary>
		public const byte Id = 0x05;
		
		#endregion

		#region Fields

		StateId fromState;
		StateId toState;
		StateChangeEventReason reason;
		
		#endregion
				
		#region Construction / Destruction

		/// <summary>
		/// Both states start at None and the reason at its enum's zero value.
		/// </summary>
		public StateChange_Event()
		{
			fromState = StateId.None;
			toState = StateId.None;
			reason = (StateChangeEventReason)0;
		}
		
		public StateChange_Event(StateId fromState,StateId toState,StateChangeEventReason reason)
		{
			this.fromState = fromState;
			this.toState = toState;
			this.reason = reason;
		}
		#endregion
		
		#region Public properties
		
		/// <summary>The state that was left.</summary>
		[Description("The state that was left.")]
		public StateId FromState
		{
			get { return fromState; }
			set { fromState = (StateId)value; }
		}
		/// <summary>The expected state to reach</summary>
		[Description("The expected state to reach")]
		public StateId ToState
		{
			get { return toState; }
			set { toState = (StateId)value; }
		}
		/// <summary>The reason for the event. eg if a state change was just initiated or finished</summary>
		[Description("The reason for the event. eg if a state change was just initiated or finished")]
		public StateChangeEventReason Reason
		{
			get { return reason; }
			set { reason = (StateChangeEventReason)value; }
		}
		#endregion

		#region Func_Id

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		#endregion

		#region IsInternal

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		#endregion
		
		#region Func_Name

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "StateChange"; }
		}

		#endregion
		
		#region Func_InterfaceId

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		#endregion		

		#region Serialization

		/// <summary>
		/// Both StateId values are written before the reason. The two share one enum type, so
		/// swapping these writes would silently swap FromState and ToState on the reading side
		/// instead of failing.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				CalrivoSerializeRoot.WriteEnum<StateId>(fromState, writer);


				CalrivoSerializeRoot.WriteEnum<StateId>(toState, writer);


				CalrivoSerializeRoot.WriteEnum<StateChangeEventReason>(reason, writer);
				
			}

			catch (System.Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// Reads fromState, toState and reason in the order they were written. A failure at the
		/// reason leaves both states already replaced.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

				fromState = (StateId)CalrivoSerializeRoot.ReadEnum<StateId>(reader);


				toState = (StateId)CalrivoSerializeRoot.ReadEnum<StateId>(reader);


				reason = (StateChangeEventReason)CalrivoSerializeRoot.ReadEnum<StateChangeEventReason>(reader);
				
				Parsed = ParsedStatus.Parsed;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion
	}

	#endregion


	/// <summary>
	/// Event IDs regarding sessions/connections to the Supervisor/UTC server
	/// </summary>
	#region Session

	[DeviceEvent]
	public class Session_Event : DeviceEventFromServer<Session_Event>
	{
		#region Constants

		/// <summary>
		/// Session event id. The layout matches Network_Event: a reason enum followed by
		/// DeviceInfo, here using SessionEventReason.
		/// </summary>
		public const byte Id = 0x06;
		
		#endregion

		#region Fields

		SessionEventReason reason;
		DeviceInfo device;
		
		#endregion
				
		#region Construction / Destruction

		/// <summary>
		/// Reason None and an empty DeviceInfo form the default event.
		/// </summary>
		public Session_Event()
		{
			reason = SessionEventReason.None;
			device = new DeviceInfo();
		}
		
		public Session_Event(SessionEventReason reason,DeviceInfo device)
		{
			this.reason = reason;
			this.device = device;
		}
		#endregion
		
		#region Public properties
		
		/// <summary>The reason why the event was generated</summary>
		[Description("The reason why the event was generated")]
		public SessionEventReason Reason
		{
			get { return reason; }
			set { reason = (SessionEventReason)value; }
		}
		/// <summary>Identifier of the device/client which triggered the event.</summary>
		[Description("Identifier of the device/client which triggered the event.")]
		public DeviceInfo Device
		{
			get { return device; }
			set { device = (DeviceInfo)value; }
		}
		#endregion

		#region Func_Id

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		#endregion

		#region IsInternal

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		#endregion
		
		#region Func_Name

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "Session"; }
		}

		#endregion
		
		#region Func_InterfaceId

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		#endregion		

		#region Serialization

		/// <summary>
		/// The reason enum comes first and the device second; ParseBinaryStream follows the same
		/// order.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				CalrivoSerializeRoot.WriteEnum<SessionEventReason>(reason, writer);


				device.ToBinaryStream(writer);
				
			}

			catch (System.Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// If the DeviceInfo read fails, reason already holds the new value and Parsed is Failed.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

				reason = (SessionEventReason)CalrivoSerializeRoot.ReadEnum<SessionEventReason>(reader);

				Globals.UnPack(reader, out device);
				
				Parsed = ParsedStatus.Parsed;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion
	}

	#endregion


	/// <summary>
	/// Event IDs regarding changes in the state of a device
	/// </summary>
	#region DeviceStateChange

	[DeviceEvent]
	public class DeviceStateChange_Event : DeviceEventFromServer<DeviceStateChange_Event>
	{
		#region Constants

		/// <summary>
		/// DeviceStateChange event id. The payload has four fields: a DevicePowerState, the
		/// DeviceInfo, a reason enum, and a TBool flag.
		/// </summary>
		public const byte Id = 0x07;
		
		#endregion

		#region Fields

		DevicePowerState toState;
		DeviceInfo device;
		DeviceStateChangeEventReason reason;
		TBool toSupervisorStateFlag;
		
		#endregion
				
		#region Construction / Destruction

		/// <summary>
		/// Power state None, an empty device, the zero reason and a default TBool make up the
		/// default event.
		/// </summary>
		public DeviceStateChange_Event()
		{
			toState = DevicePowerState.None;
			device = new DeviceInfo();
			reason = (DeviceStateChangeEventReason)0;
			toSupervisorStateFlag = new TBool();
		}
		
		public DeviceStateChange_Event(DevicePowerState toState,DeviceInfo device,DeviceStateChangeEventReason reason,TBool toSupervisorStateFlag)
		{
			this.toState = toState;
			this.device = device;
			this.reason = reason;
			this.toSupervisorStateFlag = toSupervisorStateFlag;
		}
		#endregion
		
		#region Public properties
		
		/// <summary>The expected state to reach</summary>
		[Description("The expected state to reach")]
		public DevicePowerState ToState
		{
			get { return toState; }
			set { toState = (DevicePowerState)value; }
		}
		/// <summary>Identifier of the device/client which triggered the event.</summary>
		[Description("Identifier of the device/client which triggered the event.")]
		public DeviceInfo Device
		{
			get { return device; }
			set { device = (DeviceInfo)value; }
		}
		/// <summary>The reason for the event</summary>
		[Description("The reason for the event")]
		public DeviceStateChangeEventReason Reason
		{
			get { return reason; }
			set { reason = (DeviceStateChangeEventReason)value; }
		}
		/// <summary>Indicates if the state to reach corresponds to the supervisor state
		/// E.g. XnpInternal:DevicePowerState_Standby corresponds to Supervisor:StateId_PowerSave</summary>
		[Description("Indicates if the state to reach corresponds to the supervisor state\nE.g. XnpInternal:DevicePowerState_Standby corresponds to Supervisor:StateId_PowerSave")]
		public TBool ToSupervisorStateFlag
		{
			get { return toSupervisorStateFlag; }
			set { toSupervisorStateFlag = (TBool)value; }
		}
		#endregion

		#region Func_Id

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		#endregion

		#region IsInternal

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		#endregion
		
		#region Func_Name

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "DeviceStateChange"; }
		}

		#endregion
		
		#region Func_InterfaceId

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		#endregion		

		#region Serialization

		/// <summary>
		/// The order is toState, device, reason, flag. The DeviceInfo sits between the two enums,
		/// so a reader cannot take the enums as one block; it must unpack the device in between.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				CalrivoSerializeRoot.WriteEnum<DevicePowerState>(toState, writer);


				device.ToBinaryStream(writer);


				CalrivoSerializeRoot.WriteEnum<DeviceStateChangeEventReason>(reason, writer);


				toSupervisorStateFlag.ToBinaryStream(writer);
				
			}

			catch (System.Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// Each step replaces one field. A failure at the flag leaves the power state, device and
		/// reason already updated, with Parsed set to Failed.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

				toState = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);

				Globals.UnPack(reader, out device);

				reason = (DeviceStateChangeEventReason)CalrivoSerializeRoot.ReadEnum<DeviceStateChangeEventReason>(reader);

				Globals.UnPack(reader, out toSupervisorStateFlag);
				
				Parsed = ParsedStatus.Parsed;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion
	}

	#endregion

	#endregion

	#region Request / response functions

	/// <summary>
	/// The subscribe command is used to subscribe/unsubscribe to network events. A client which is subscribed to network events
	/// 
	/// will receive network events when the status of the network changes.
	/// 
	/// 
	/// 
	/// A client subscribes to network events using a filter. If all filter parameters are set to zero, the client will receive all network events.
	/// 
	/// Otherwise the client will only receive network events triggered by the actor with the type/address/serial number indicated in the filter.
	/// 
	/// The client can indicate all filters, or just one or two. For example: if the client indicates only device type, it will only receive network
	/// 
	/// events triggered by devices of that type.
	/// 
	/// 
	/// 
	/// When a client unsubscribes, it can either unsubscribe to a filter that is identical to the filter it subscribed with, or it can subscribe
	/// 
	/// with a zero filter to remove all of its subscriptions.
	/// </summary>
	#region Subscribe

	#region Request

	[UsesMapping]
	[Request]
	[Description("The subscribe command is used to subscribe/unsubscribe to network events. A client which is subscribed to network events will receive network events when the status of the network changes.\nA client subscribes to network events using a filter. If all filter parameters are set to zero, the client will receive all network events. Otherwise the client will only receive network events triggered by the actor with the type/address/serial number indicated in the filter. The client can indicate all filters, or just one or two. For example: if the client indicates only device type, it will only receive network events triggered by devices of that type.\nWhen a client unsubscribes, it can either unsubscribe to a filter that is identical to the filter it subscribed with, or it can subscribe with a zero filter to remove all of its subscriptions.")]
	public class Subscribe_Request : DeviceRequest<Subscribe_Request>
	{
		#region Constants

		/// <summary>
		/// Request id. It equals Trace_Event's id but lives among requests, which derive from
		/// DeviceRequest rather than DeviceEventFromServer. It shares 0x01 and the name Subscribe
		/// with Subscribe_Response.
		/// </summary>
		public const byte Id = 0x01;
		
		#endregion

		#region Fields

		SubscriptionCommand command;
		TU8 subscription;
		TU8 filterDeviceType;
		TU16 filterDeviceAddress;
		TU32 filterDeviceSerial;
		
		#endregion
				
		#region Construction / Destruction

		/// <summary>
		/// The command starts at None and each filter as a default-built TU8, TU16 or TU32.
		/// </summary>
		public Subscribe_Request()
		{
			command = SubscriptionCommand.None;
			subscription = new TU8();
			filterDeviceType = new TU8();
			filterDeviceAddress = new TU16();
			filterDeviceSerial = new TU32();
		}
		
		public Subscribe_Request(SubscriptionCommand command,TU8 subscription,TU8 filterDeviceType,TU16 filterDeviceAddress,TU32 filterDeviceSerial)
		{
			this.command = command;
			this.subscription = subscription;
			this.filterDeviceType = filterDeviceType;
			this.filterDeviceAddress = filterDeviceAddress;
			this.filterDeviceSerial = filterDeviceSerial;
		}
		#endregion
		
		#region Public properties
		
		/// <summary>Indicates whether the client wants to subscribe or unsubscribe to events.</summary>
		[Description("Indicates whether the client wants to subscribe or unsubscribe to events.")]
		public SubscriptionCommand Command
		{
			get { return command; }
			set { command = (SubscriptionCommand)value; }
		}
		/// <summary>Indicates the type of events the client is interested in.</summary>
		[Description("Indicates the type of events the client is interested in.")]
		public TU8 Subscription
		{
			get { return subscription; }
			set { subscription = (TU8)value; }
		}
		/// <summary>Filter on device type. The client will receive events triggered by the device type indicated. If the client wants all events, set the filter to zero.</summary>
		[Mapping("MyClientTargetId")]
		[Description("Filter on device type. The client will receive events triggered by the device type indicated. If the client wants all events, set the filter to zero.")]
		public TU8 FilterDeviceType
		{
			// This property carries Mapping("MyClientTargetId"), while FilterDeviceAddress carries
			// Mapping("MyClientTargetSerial") and FilterDeviceSerial has no Mapping attribute.
			get { return filterDeviceType; }
			set { filterDeviceType = (TU8)value; }
		}
		/// <summary>Filter on address. The client will receive events triggered by the address indicated. If the client wants all events, set the filter to zero.</summary>
		[Description("Filter on address. The client will receive events triggered by the address indicated. If the client wants all events, set the filter to zero.")]
		[Mapping("MyClientTargetSerial")]
		public TU16 FilterDeviceAddress
		{
			get { return filterDeviceAddress; }
			set { filterDeviceAddress = (TU16)value; }
		}
		/// <summary>Filter on serial number. The client will receive events triggered by the device with the serial number indicated. If the client wants all events, set the filter to zero.</summary>
		[Description("Filter on serial number. The client will receive events triggered by the device with the serial number indicated. If the client wants all events, set the filter to zero.")]
		public TU32 FilterDeviceSerial
		{
			get { return filterDeviceSerial; }
			set { filterDeviceSerial = (TU32)value; }
		}
		#endregion

		#region IsInternal

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		#endregion
		
		#region Func_Id

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		#endregion
		
		#region Func_Name

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "Subscribe"; }
		}

		#endregion
		
		#region Func_InterfaceId

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		#endregion
		
		#region DefaultTimeOut

		/// <summary>Default timeout (in seconds) for this function</summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			// The literal 3 is cast to ushort and then converted to TU16. Subscribe_Response
			// reports the same value.
			get { return (TU16)(ushort)3; }
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Writes the command enum, then subscription, filterDeviceType, filterDeviceAddress and
		/// filterDeviceSerial, each through its own ToBinaryStream in declaration order.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				CalrivoSerializeRoot.WriteEnum<SubscriptionCommand>(command, writer);


				subscription.ToBinaryStream(writer);

				filterDeviceType.ToBinaryStream(writer);

				filterDeviceAddress.ToBinaryStream(writer);

				filterDeviceSerial.ToBinaryStream(writer);
				
			}

			catch (System.Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// Reads the fields in write order. A failure at filterDeviceAddress, for example, leaves
		/// command, subscription and filterDeviceType already replaced while filterDeviceAddress
		/// and filterDeviceSerial keep their earlier values, with Parsed set to Failed.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

				command = (SubscriptionCommand)CalrivoSerializeRoot.ReadEnum<SubscriptionCommand>(reader);

				Globals.UnPack(reader, out subscription);

				Globals.UnPack(reader, out filterDeviceType);

				Globals.UnPack(reader, out filterDeviceAddress);

				Globals.UnPack(reader, out filterDeviceSerial);
				
				Parsed = ParsedStatus.Parsed;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion

	}

	#endregion
	

	#region Response

	/// <summary>
	/// Reply to Subscribe_Request that carries no fields. Its serialized form is empty, and reading
	/// it only marks the instance Parsed.
	/// </summary>
	[Response]
	[Description("The subscribe command is used to subscribe/unsubscribe to network events. A client which is subscribed to network events will receive network events when the status of the network changes.\nA client subscribes to network events using a filter. If all filter parameters are set to zero, the client will receive all network events. Otherwise the client will only receive network events triggered by the actor with the type/address/serial number indicated in the filter. The client can indicate all filters, or just one or two. For example: if the client indicates only device type, it will only receive network events triggered by devices of that type.\nWhen a client unsubscribes, it can either unsubscribe to a filter that is identical to the filter it subscribed with, or it can subscribe with a zero filter to remove all of its subscriptions.")]
	public class Subscribe_Response : DeviceResponse<Subscribe_Response>
	{
		#region Constants

		public const byte Id = 0x01;
		
		#endregion

		
		#region Construction / Destruction

		/// <summary>
		/// With no fields there is nothing to initialise.
		/// </summary>
		public Subscribe_Response()
		{
		}
		
		#endregion

		#region IsInternal

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		#endregion
		
		#region Func_Id

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		#endregion
		
		#region Func_Name

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "Subscribe"; }
		}

		#endregion
		
		#region Func_InterfaceId

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		#endregion
		
		#region DefaultTimeOut

		/// <summary>Default timeout (in seconds) for this function</summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)(ushort)3; }
		}

		#endregion

		#region Serialization

		/// <summary>
		/// The try block is empty, so this writes no bytes at all.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}

			catch (System.Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// Consumes no bytes from the reader, so any bytes after this response are left for the
		/// caller. The try block contains only the Parsed assignment.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Parsed;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion

	}

	#endregion

	#endregion

	#endregion
}
