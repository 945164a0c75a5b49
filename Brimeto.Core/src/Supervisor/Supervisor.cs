/*
 * Defines the supervisor's serializable value records: session clients and sessions, process
 * parameters and local process settings, LED cycle timings, per-device trace channel settings and
 * link types. Each is a DeviceValueType with its own type id. Every record follows one pattern: a
 * default and a full constructor, editable properties, field-by-field Equals with matching == and
 * != operators, and a pair of methods that write the fields to a BinaryWriter and read them back
 * from a BinaryReader in the same order. Records nest: SessionInfo holds an array of SessionClient
 * and LocalProcessInfo holds two arrays of ProcessParameter, so their streams contain the element
 * records. Parsing sets the inherited Parsed status to OK or Corrupt, while writing leaves it
 * alone.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.DeviceCommon;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
	// brimeto struct SessionClient
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Data]
	public class SessionClient : DeviceValueType
	{
		/// <summary>
		/// The id is 0xff00 + 5, that is 65280 + 5 = 65285 (0xff05). Every record class here adds a
		/// different offset (1 and 4 through 10) to the same 0xff00 base, so the eight ids are
		/// distinct. Type_Id reports the constant through the base class.
		/// </summary>
		public const ushort TypeId = 0xff00 + 5;
		public override ushort Type_Id { get { return TypeId; } }

		// Fields
		private ClientInfo client;
		/// <summary>
		/// These four fields are the whole payload, and the stream methods handle them in
		/// declaration order: client, type, timeout, temporaryGone.
		/// </summary>
		private SessionClientType type;
		private TU32 timeout;
		private TBool temporaryGone;

		// Constructors.
		public SessionClient()
		{
			// Each field gets a fresh value so Equals and ToBinaryStream have something to call on
			// a new instance; the flag is explicitly false and the type starts as Unknown.
			client = new ClientInfo();
			type = SessionClientType.Unknown;
			timeout = new TU32();
			temporaryGone = new TBool(false);
		}

		public SessionClient(ClientInfo client,SessionClientType type,TU32 timeout,TBool temporaryGone)
		{
			// Stores each argument as given, with no validation.
			this.client = client;
			this.type = type;
			this.timeout = timeout;
			this.temporaryGone = temporaryGone;
		}

		// Properties.
		[Description("Info about the xnp client")]
		public ClientInfo Client
		{
			get
			{
				return client;
			}
			set
			{
				client = value;
			}
		}

		[Description("Session client type")]
		public SessionClientType Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		[Description("Session timeout for this client (in seconds)")]
		public TU32 Timeout
		{
			get
			{
				return timeout;
			}
			set
			{
				timeout = value;
			}
		}

		[Description("This boolean describes whether a client is temporary gone, i.e.  disconnected but not yet unregistered")]
		public TBool TemporaryGone
		{
			get
			{
				return temporaryGone;
			}
			set
			{
				temporaryGone = value;
			}
		}

		/// <summary>
		/// Returns one constant for every instance. Because all fields can change through the
		/// setters, a constant keeps equal objects at equal hash codes; hashed collections then
		/// rely on Equals alone to tell entries apart.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// The runtime type must match exactly, so an instance of a derived class skips this
			// branch and goes to DeviceValueType's Equals.
			if (obj.GetType() == typeof(SessionClient))
			{
				SessionClient s = (SessionClient)obj;
				// Compares field by field and returns at the first mismatch; for example, two
				// records that differ only in timeout compare unequal.
				if (!client.Equals(s.client))
					return false;
				if (!type.Equals(s.type))
					return false;
				if (!timeout.Equals(s.timeout))
					return false;
				if (!temporaryGone.Equals(s.temporaryGone))
					return false;
				return true;
			}

			return base.Equals(obj);
		}

		public static bool operator ==(SessionClient a, SessionClient b)
		{
			// Casting to object compares with null by reference instead of calling this operator
			// again. Both null gives true, a null a with a non-null b gives false, and otherwise
			// Equals returns false for a null b.
			if (((object)a == null) && ((object)b == null))
				return true;

			if ((object)a == null)
				return false;

			return a.Equals(b);
		}

		public static bool operator !=(SessionClient a, SessionClient b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			// Writes client, type, timeout and temporaryGone in that order, and ParseBinaryStream
			// must read them in the same order, so adding or moving a field means changing both
			// methods together. The enum goes through CalrivoSerializeRoot.WriteEnum. A failed
			// write propagates unchanged and does not touch Parsed.
			try
			{
				client.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<SessionClientType>(type, writer);
				timeout.ToBinaryStream(writer);
				temporaryGone.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				// No corrupt packet, rethrow message.
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Globals.UnPack replaces each field through its out parameter, in the order
				// ToBinaryStream wrote them.
				Globals.UnPack(reader, out client);
				// ReadEnum mirrors the WriteEnum call in ToBinaryStream, and its result is cast
				// back to SessionClientType.
				type = (SessionClientType)CalrivoSerializeRoot.ReadEnum<SessionClientType>(reader);
				Globals.UnPack(reader, out timeout);
				Globals.UnPack(reader, out temporaryGone);
				// OK is set only after every field has been read.
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				// On any exception the record is marked Corrupt before the exception is rethrown.
				// Fields read before the failure already hold new values, while later ones keep
				// their previous contents, so a Corrupt record can mix old and new data.
				Parsed = ParsedStatus.Corrupt;
				throw;
			}
		}
	}

	// brimeto struct SessionInfo
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Data]
	public class SessionInfo : DeviceValueType
	{
		/// <summary>
		/// 0xff00 + 4 = 65284 (0xff04).
		/// </summary>
		public const ushort TypeId = 0xff00 + 4;
		public override ushort Type_Id { get { return TypeId; } }

		// Fields
		private TU32 sessionId;
		private TStringA description;
		/// <summary>
		/// Clients are held in a TArray, which writes itself in ToBinaryStream; the SessionClients
		/// property converts between this field and a plain SessionClient[].
		/// </summary>
		private TArray<SessionClient> sessionClients;

		// Constructors.
		public SessionInfo()
		{
			sessionId = new TU32();
			description = new TStringA();
			sessionClients = new TArray<SessionClient>();
		}

		public SessionInfo(TU32 sessionId,TStringA description,TArray<SessionClient> sessionClients)
		{
			this.sessionId = sessionId;
			this.description = description;
			this.sessionClients = sessionClients;
		}

		// Properties.
		[Description("The session identifier")]
		public TU32 SessionId
		{
			get
			{
				return sessionId;
			}
			set
			{
				sessionId = value;
			}
		}

		[Description("Description of the session (used for presentation)")]
		public TStringA Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		[Description("The clients in the session")]
		public SessionClient[] SessionClients
		{
			get
			{
				// The getter and setter depend on conversion operators between
				// TArray<SessionClient> and SessionClient[]; this class does no conversion of its
				// own.
				return sessionClients;
			}
			set
			{
				sessionClients = value;
			}
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(SessionInfo))
			{
				SessionInfo s = (SessionInfo)obj;
				if (!sessionId.Equals(s.sessionId))
					return false;
				if (!description.Equals(s.description))
					return false;
				// The outcome depends on TArray's Equals, which decides whether two sessions
				// listing the same clients are equal.
				if (!sessionClients.Equals(s.sessionClients))
					return false;
				return true;
			}

			return base.Equals(obj);
		}

		public static bool operator ==(SessionInfo a, SessionInfo b)
		{
			if (((object)a == null) && ((object)b == null))
				return true;

			if ((object)a == null)
				return false;

			return a.Equals(b);
		}

		public static bool operator !=(SessionInfo a, SessionInfo b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Wire order is id, description, then the client array.
				sessionId.ToBinaryStream(writer);
				description.ToBinaryStream(writer);
				sessionClients.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				// No corrupt packet, rethrow message.
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out sessionId);
				Globals.UnPack(reader, out description);
				// The client array is read last, after the id and description, matching the write
				// order.
				Globals.UnPack(reader, out sessionClients);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Corrupt;
				throw;
			}
		}
	}

	// brimeto struct ProcessParameter
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Data]
	public class ProcessParameter : DeviceValueType
	{
		/// <summary>
		/// 0xff00 + 7 = 65287 (0xff07).
		/// </summary>
		public const ushort TypeId = 0xff00 + 7;
		public override ushort Type_Id { get { return TypeId; } }

		// Fields
		private TStringA name;
		/// <summary>
		/// This field's name matches the implicit parameter of a property setter, which is why the
		/// Value setter needs this. to reach it.
		/// </summary>
		private TStringA value;

		// Constructors.
		public ProcessParameter()
		{
			name = new TStringA();
			value = new TStringA();
		}

		public ProcessParameter(TStringA name,TStringA value)
		{
			this.name = name;
			this.value = value;
		}

		// Properties.
		[Description("The name of the parameter")]
		public TStringA Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		[Description("The value of the parameter")]
		public TStringA Value
		{
			get
			{
				// A getter has no implicit value parameter, so a bare value here means the field.
				return value;
			}
			set
			{
				// Without this., the assignment would set the setter's parameter to itself and the
				// field would never change.
				this.value = value;
			}
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(ProcessParameter))
			{
				ProcessParameter p = (ProcessParameter)obj;
				if (!name.Equals(p.name))
					return false;
				if (!value.Equals(p.value))
					return false;
				return true;
			}

			return base.Equals(obj);
		}

		public static bool operator ==(ProcessParameter a, ProcessParameter b)
		{
			if (((object)a == null) && ((object)b == null))
				return true;

			if ((object)a == null)
				return false;

			return a.Equals(b);
		}

		public static bool operator !=(ProcessParameter a, ProcessParameter b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Name is written first, then value; the parser reads them in the same order.
				name.ToBinaryStream(writer);
				value.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				// No corrupt packet, rethrow message.
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out name);
				// Here out value refers to the field, because this method has no parameter called
				// value.
				Globals.UnPack(reader, out value);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Corrupt;
				throw;
			}
		}
	}

	// brimeto struct LocalProcessInfo
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Data]
	public class LocalProcessInfo : DeviceValueType
	{
		/// <summary>
		/// 0xff00 + 6 = 65286 (0xff06).
		/// </summary>
		public const ushort TypeId = 0xff00 + 6;
		public override ushort Type_Id { get { return TypeId; } }

		// Fields
		private TBool enabled;
		/// <summary>
		/// The payload has seven parts, written and read in declaration order from enabled through
		/// hubChain.
		/// </summary>
		private TU8 deviceType;
		private TStringA path;
		private TArray<ProcessParameter> parameters;
		private ProcessFailAct failAction;
		private TArray<ProcessParameter> alternativeParameters;
		private TU32 hubChain;

		// Constructors.
		public LocalProcessInfo()
		{
			// Unlike SessionClient, enabled uses TBool's default constructor with no explicit
			// value. The fail action starts at Nothing, and the two parameter arrays are separate
			// new TArray instances.
			enabled = new TBool();
			deviceType = new TU8();
			path = new TStringA();
			parameters = new TArray<ProcessParameter>();
			failAction = ProcessFailAct.Nothing;
			alternativeParameters = new TArray<ProcessParameter>();
			hubChain = new TU32();
		}

		public LocalProcessInfo(TBool enabled,TU8 deviceType,TStringA path,TArray<ProcessParameter> parameters,ProcessFailAct failAction,TArray<ProcessParameter> alternativeParameters,TU32 hubChain)
		{
			// Stores each argument as given; parameters and alternativeParameters can be set to
			// different arrays.
			this.enabled = enabled;
			this.deviceType = deviceType;
			this.path = path;
			this.parameters = parameters;
			this.failAction = failAction;
			this.alternativeParameters = alternativeParameters;
			this.hubChain = hubChain;
		}

		// Properties.
		[Description("Is this process supposed to be managed by the supervisor")]
		public TBool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		[Description("")]
		public TU8 DeviceType
		{
			get
			{
				return deviceType;
			}
			set
			{
				deviceType = value;
			}
		}

		[Description("The absolute path to the executable")]
		public TStringA Path
		{
			get
			{
				return path;
			}
			set
			{
				path = value;
			}
		}

		[Description("An array of process parameters")]
		public ProcessParameter[] Parameters
		{
			get
			{
				return parameters;
			}
			set
			{
				parameters = value;
			}
		}

		[Description("Indicates the action to be taken when process completes")]
		public ProcessFailAct FailAction
		{
			get
			{
				return failAction;
			}
			set
			{
				failAction = value;
			}
		}

		[Description("An array with alternative parameters to be used if specified in the CompleteAction field")]
		public ProcessParameter[] AlternativeParameters
		{
			get
			{
				return alternativeParameters;
			}
			set
			{
				alternativeParameters = value;
			}
		}

		[Description("The hub chain value specifying that the process is run locally, shoulc be matched against the hub chain value in mounted devices list.")]
		public TU32 HubChain
		{
			get
			{
				return hubChain;
			}
			set
			{
				hubChain = value;
			}
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(LocalProcessInfo))
			{
				LocalProcessInfo l = (LocalProcessInfo)obj;
				if (!enabled.Equals(l.enabled))
					return false;
				if (!deviceType.Equals(l.deviceType))
					return false;
				if (!path.Equals(l.path))
					return false;
				// Both parameter arrays are compared through TArray's Equals, in the same way as
				// SessionInfo's client array.
				if (!parameters.Equals(l.parameters))
					return false;
				if (!failAction.Equals(l.failAction))
					return false;
				if (!alternativeParameters.Equals(l.alternativeParameters))
					return false;
				if (!hubChain.Equals(l.hubChain))
					return false;
				return true;
			}

			return base.Equals(obj);
		}

		public static bool operator ==(LocalProcessInfo a, LocalProcessInfo b)
		{
			if (((object)a == null) && ((object)b == null))
				return true;

			if ((object)a == null)
				return false;

			return a.Equals(b);
		}

		public static bool operator !=(LocalProcessInfo a, LocalProcessInfo b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The enum sits in the middle of the stream, between parameters and
				// alternativeParameters, so moving it would shift every later field for the
				// reader.
				enabled.ToBinaryStream(writer);
				deviceType.ToBinaryStream(writer);
				path.ToBinaryStream(writer);
				parameters.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<ProcessFailAct>(failAction, writer);
				alternativeParameters.ToBinaryStream(writer);
				hubChain.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				// No corrupt packet, rethrow message.
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out enabled);
				Globals.UnPack(reader, out deviceType);
				Globals.UnPack(reader, out path);
				Globals.UnPack(reader, out parameters);
				// The enum is read at the same point it was written: after parameters and before
				// alternativeParameters.
				failAction = (ProcessFailAct)CalrivoSerializeRoot.ReadEnum<ProcessFailAct>(reader);
				Globals.UnPack(reader, out alternativeParameters);
				Globals.UnPack(reader, out hubChain);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				// As in the other records, any fields read before a failure keep their new values,
				// while the object is marked Corrupt and the exception continues.
				Parsed = ParsedStatus.Corrupt;
				throw;
			}
		}
	}

	// brimeto struct LedCycleDuty
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class LedCycleDuty : DeviceValueType
	{
		/// <summary>
		/// 0xff00 + 1 = 65281 (0xff01), the lowest offset used in this file.
		/// </summary>
		public const ushort TypeId = 0xff00 + 1;
		public override ushort Type_Id { get { return TypeId; } }

		// Fields
		private TU32 totalCycle;
		/// <summary>
		/// Three TU32 values form the payload, written and read as totalCycle, dutyCycle, ledId.
		/// </summary>
		private TU32 dutyCycle;
		private TU32 ledId;

		// Constructors.
		public LedCycleDuty()
		{
			// All three numbers start from TU32's default constructor.
			totalCycle = new TU32();
			dutyCycle = new TU32();
			ledId = new TU32();
		}

		public LedCycleDuty(TU32 totalCycle,TU32 dutyCycle,TU32 ledId)
		{
			this.totalCycle = totalCycle;
			this.dutyCycle = dutyCycle;
			this.ledId = ledId;
		}

		// Properties.
		[Description("Defines the total cycle time for a LED")]
		public TU32 TotalCycle
		{
			get
			{
				return totalCycle;
			}
			set
			{
				totalCycle = value;
			}
		}

		[Description("Defines the duty cycle time the LED should be lit. If duty equals total cycle time the LED will be lit permanently, a smaller value will result in blinking.")]
		public TU32 DutyCycle
		{
			get
			{
				return dutyCycle;
			}
			set
			{
				dutyCycle = value;
			}
		}

		[Description("The id number of the led in the instrument.")]
		public TU32 LedId
		{
			get
			{
				return ledId;
			}
			set
			{
				ledId = value;
			}
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(LedCycleDuty))
			{
				LedCycleDuty l = (LedCycleDuty)obj;
				if (!totalCycle.Equals(l.totalCycle))
					return false;
				if (!dutyCycle.Equals(l.dutyCycle))
					return false;
				// ledId takes part in equality, so identical timings for two different LEDs
				// compare unequal.
				if (!ledId.Equals(l.ledId))
					return false;
				return true;
			}

			return base.Equals(obj);
		}

		public static bool operator ==(LedCycleDuty a, LedCycleDuty b)
		{
			if (((object)a == null) && ((object)b == null))
				return true;

			if ((object)a == null)
				return false;

			return a.Equals(b);
		}

		public static bool operator !=(LedCycleDuty a, LedCycleDuty b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The order matters because the reader has no field tags: swapping totalCycle and
				// dutyCycle here alone would silently exchange their values when parsed.
				totalCycle.ToBinaryStream(writer);
				dutyCycle.ToBinaryStream(writer);
				ledId.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				// No corrupt packet, rethrow message.
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Mirrors the write order exactly.
				Globals.UnPack(reader, out totalCycle);
				Globals.UnPack(reader, out dutyCycle);
				Globals.UnPack(reader, out ledId);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Corrupt;
				throw;
			}
		}

	}

	// brimeto struct DeviceTraceChannelSettings
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DeviceTraceChannelSettings : DeviceValueType
	{
		/// <summary>
		/// 0xff00 + 8 = 65288 (0xff08).
		/// </summary>
		public const ushort TypeId = 0xff00 + 8;
		public override ushort Type_Id { get { return TypeId; } }

		// Fields
		private DeviceInstance device;
		/// <summary>
		/// Pairs one DeviceInstance with the array of its TraceChannelSetting entries.
		/// </summary>
		private TArray<TraceChannelSetting> traceChannelSettings;

		// Constructors.
		public DeviceTraceChannelSettings()
		{
			// Starts with a fresh DeviceInstance and a new, separate settings array.
			device = new DeviceInstance();
			traceChannelSettings = new TArray<TraceChannelSetting>();
		}

		public DeviceTraceChannelSettings(DeviceInstance device,TArray<TraceChannelSetting> traceChannelSettings)
		{
			this.device = device;
			this.traceChannelSettings = traceChannelSettings;
		}

		// Properties.
		[Description("The device instance represented by type and serial number")]
		public DeviceInstance Device
		{
			get
			{
				return device;
			}
			set
			{
				device = value;
			}
		}

		[Description("An array with all trace channel settings for the device.")]
		public TraceChannelSetting[] TraceChannelSettings
		{
			get
			{
				return traceChannelSettings;
			}
			set
			{
				traceChannelSettings = value;
			}
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(DeviceTraceChannelSettings))
			{
				DeviceTraceChannelSettings d = (DeviceTraceChannelSettings)obj;
				// The device is compared first, then the settings array through TArray's Equals.
				if (!device.Equals(d.device))
					return false;
				if (!traceChannelSettings.Equals(d.traceChannelSettings))
					return false;
				return true;
			}

			return base.Equals(obj);
		}

		public static bool operator ==(DeviceTraceChannelSettings a, DeviceTraceChannelSettings b)
		{
			if (((object)a == null) && ((object)b == null))
				return true;

			if ((object)a == null)
				return false;

			return a.Equals(b);
		}

		public static bool operator !=(DeviceTraceChannelSettings a, DeviceTraceChannelSettings b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The device record comes first in the stream, then the settings array.
				device.ToBinaryStream(writer);
				traceChannelSettings.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				// No corrupt packet, rethrow message.
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads the device first, then the array, as written.
				Globals.UnPack(reader, out device);
				Globals.UnPack(reader, out traceChannelSettings);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Corrupt;
				throw;
			}
		}
	}

	// brimeto struct LinkTypeInstance
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class LinkTypeInstance : DeviceValueType
	{
		/// <summary>
		/// 0xff00 + 10 = 65290 (0xff0a), the highest offset here, although this class is declared
		/// before the +9 record.
		/// </summary>
		public const ushort TypeId = 0xff00 + 10;
		public override ushort Type_Id { get { return TypeId; } }

		// Fields
		private LinkTypes type;
		/// <summary>
		/// Both adapter strings use TStringW, whereas the other records in this file use TStringA
		/// for text.
		/// </summary>
		private TStringW adapterName;
		private TStringW adapterDescription;

		// Constructors.
		public LinkTypeInstance()
		{
			// A new instance starts with type Invalid and two new adapter strings.
			type = LinkTypes.Invalid;
			adapterName = new TStringW();
			adapterDescription = new TStringW();
		}

		public LinkTypeInstance(LinkTypes type,TStringW adapterName,TStringW adapterDescription)
		{
			this.type = type;
			this.adapterName = adapterName;
			this.adapterDescription = adapterDescription;
		}

		// Properties.
		[Description("")]
		public LinkTypes Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		[Description("")]
		public TStringW AdapterName
		{
			get
			{
				return adapterName;
			}
			set
			{
				adapterName = value;
			}
		}

		[Description("")]
		public TStringW AdapterDescription
		{
			get
			{
				return adapterDescription;
			}
			set
			{
				adapterDescription = value;
			}
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(LinkTypeInstance))
			{
				LinkTypeInstance l = (LinkTypeInstance)obj;
				// Two instances are equal only when type, adapter name and adapter description all
				// match.
				if (!type.Equals(l.type))
					return false;
				if (!adapterName.Equals(l.adapterName))
					return false;
				if (!adapterDescription.Equals(l.adapterDescription))
					return false;
				return true;
			}

			return base.Equals(obj);
		}

		public static bool operator ==(LinkTypeInstance a, LinkTypeInstance b)
		{
			if (((object)a == null) && ((object)b == null))
				return true;

			if ((object)a == null)
				return false;

			return a.Equals(b);
		}

		public static bool operator !=(LinkTypeInstance a, LinkTypeInstance b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The enum goes first, so a reader must take it before either string. This call is
				// the same one LinkTypeWrap makes, so the leading part of this payload has the
				// same layout as a whole LinkTypeWrap payload.
				CalrivoSerializeRoot.WriteEnum<LinkTypes>(type, writer);
				adapterName.ToBinaryStream(writer);
				adapterDescription.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				// No corrupt packet, rethrow message.
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads the enum before the two strings, matching the write order.
				type = (LinkTypes)CalrivoSerializeRoot.ReadEnum<LinkTypes>(reader);
				Globals.UnPack(reader, out adapterName);
				Globals.UnPack(reader, out adapterDescription);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Corrupt;
				throw;
			}
		}
	}


	// brimeto struct LinkTypeWrap
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Data]
	public class LinkTypeWrap : DeviceValueType
	{
		/// <summary>
		/// 0xff00 + 9 = 65289 (0xff09).
		/// </summary>
		public const ushort TypeId = 0xff00 + 9;
		public override ushort Type_Id { get { return TypeId; } }

		// Fields
		private LinkTypes type;

		// Constructors.
		public LinkTypeWrap()
		{
			// Carries only the link type, which defaults to Invalid.
			type = LinkTypes.Invalid;
		}

		public LinkTypeWrap(LinkTypes type)
		{
			this.type = type;
		}

		// Properties.
		[Description("")]
		public LinkTypes Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(LinkTypeWrap))
			{
				LinkTypeWrap l = (LinkTypeWrap)obj;
				// Equality reduces to comparing the single enum value.
				if (!type.Equals(l.type))
					return false;
				return true;
			}

			return base.Equals(obj);
		}

		public static bool operator ==(LinkTypeWrap a, LinkTypeWrap b)
		{
			if (((object)a == null) && ((object)b == null))
				return true;

			if ((object)a == null)
				return false;

			return a.Equals(b);
		}

		public static bool operator !=(LinkTypeWrap a, LinkTypeWrap b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The whole payload is this one enum, encoded by WriteEnum.
				CalrivoSerializeRoot.WriteEnum<LinkTypes>(type, writer);
			}
			catch (Exception)
			{
				// No corrupt packet, rethrow message.
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads back the single enum and casts it to LinkTypes.
				type = (LinkTypes)CalrivoSerializeRoot.ReadEnum<LinkTypes>(reader);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				// Marked Corrupt before rethrowing; type keeps its previous value if the read
				// failed.
				Parsed = ParsedStatus.Corrupt;
				throw;
			}
		}
	}
}
