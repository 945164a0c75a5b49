#pragma warning disable 1591

namespace Brimeto.Core.Supervisor
{
	using System;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;

	/// <summary>
	/// ExpandableObjectConverter lets a property grid expand a DeviceInfo into its five properties,
	/// and each Description attribute supplies the help text shown for that property.
	/// </summary>
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Data()]
	public class DeviceInfo : Brimeto.Types.Devices.DeviceValueType
	{

		[Description("The device type of the device")]
		public TU8 DeviceType
		{
			get { return deviceType; }
			set { deviceType = value; }
		}
		[Description("The address of the device")]
		public TU16 Address
		{
			get { return address; }
			set { address = value; }
		}
		[Description("The serial number of the device")]
		public TU32 SerialNumber
		{
			get { return serialNumber; }
			set { serialNumber = value; }
		}
		[Description("The name of the device")]
		public TStringA Name
		{
			get { return name; }
			set { name = value; }
		}
		[Description("An array containing addresses to clients registered to the device.")]
		public TU16[] RegisteredClientsAddresses
		{
			// The field stores a TArray<TU16> so that it can serialize itself. This property
			// converts to and from a plain TU16[] through explicit casts, so callers never handle
			// the TArray type directly.
			get { return (TU16[])registeredClientsAddresses; }
			set { registeredClientsAddresses = (TArray<TU16>)value; }
		}

		/// <summary>
		/// The new modifier hides the base class constant. Type_Id returns this value, so code that
		/// holds only a DeviceValueType still gets 101 for a DeviceInfo. The classes in this file
		/// use the distinct values 101, 35969, 21633, 9438, 16022, 65282 and 65283.
		/// </summary>
		public new const UInt16 TypeId = 101;
		TU8 deviceType;
		TU16 address;
		TU32 serialNumber;
		TStringA name;
		TArray<TU16> registeredClientsAddresses;

		/// <summary>
		/// Default constructor
		/// </summary>
		public DeviceInfo() {
			// Every field gets an empty instance. Equals and ToBinaryStream call methods on each
			// field with no null check, so they work on a freshly built object.
			this.deviceType = new TU8();
			this.address = new TU16();
			this.serialNumber = new TU32();
			this.name = new TStringA();
			this.registeredClientsAddresses = new TArray<TU16>();
		}

		/// <summary>
		/// Constructor with all fields initialized by given parameters
		/// </summary>
		public DeviceInfo(TU8 deviceType,
			TU16 address,
			TU32 serialNumber,
			TStringA name,
			TArray<TU16> registeredClientsAddresses) {
			// The arguments are assigned without any checks. If one of them is null, the first
			// Equals or ToBinaryStream call that reaches that field throws.
			this.deviceType = deviceType;
			this.address = address;
			this.serialNumber = serialNumber;
			this.name = name;
			this.registeredClientsAddresses = registeredClientsAddresses;
		}

		public override UInt16 Type_Id {
			get { return TypeId; }
		}


		/// <summary>
		/// Every instance returns the same hash value. That keeps the hash consistent with the
		/// member-wise Equals whatever the mutable fields hold, but hashed collections put every
		/// instance in one bucket.
		/// </summary>
		public override int GetHashCode() { return 0; }

		/// <summary>
		/// Equals override, member-wise recursive equality
		/// </summary>
		public override bool Equals(object obj)
		{
			DeviceInfo comp;
			if (null == obj)
				return false;
			// The exact type test means an instance of a derived class skips the member-wise path
			// and falls through to base.Equals.
			if (obj.GetType() == typeof(DeviceInfo))
			{
				comp = (DeviceInfo)obj;
				// Fields are compared in declaration order, and the first mismatch returns false
				// without checking the rest.
				if (false ==
					this.deviceType.Equals(comp.deviceType))
					return false;
				if (false ==
					this.address.Equals(comp.address))
					return false;
				if (false ==
					this.serialNumber.Equals(comp.serialNumber))
					return false;
				if (false ==
					this.name.Equals(comp.name))
					return false;
				if (false ==
					this.registeredClientsAddresses.Equals(comp.registeredClientsAddresses))
					return false;
				return true;
			}
			// This line is reached for any object that is not exactly a DeviceInfo, including
			// derived types.
			return base.Equals(obj);
		}

		/// <summary>
		/// == operator, member-wise == on all properties
		/// </summary>
		public static bool operator ==(DeviceInfo a, DeviceInfo b)
		{
			// If both are null, return true.
			if ((object)a == null && (object)b == null)
				return true;
			// If one is null, but not both, return false.
			if ((object)a == null)
				return false;

			// This line runs only when a is non-null. If b is null, Equals returns false at its
			// null check, so x == null is false while null == null is true.
			return a.Equals(b);
		}


		/// <summary>
		/// != operator, member-wise != on all properties
		/// </summary>
		public static bool operator !=(DeviceInfo a, DeviceInfo b)
		{
			// Defined as the exact negation of ==, so the two operators can never disagree,
			// including the null cases.
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// The catch block rethrows with throw;, so any exception reaches the caller with its
			// original stack trace. Bytes already written before the failure stay in the writer.
			try
			{
				// Write order is type, address, serial, name, then the client address array.
				// ParseBinaryStream must read in exactly this order, or every later field is
				// misread.
				this.deviceType.ToBinaryStream(writer);
				this.address.ToBinaryStream(writer);
				this.serialNumber.ToBinaryStream(writer);
				this.name.ToBinaryStream(writer);
				this.registeredClientsAddresses.ToBinaryStream(writer);
			}
			catch (System.Exception error)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Each UnPack call replaces the field through its out parameter, so parsing
				// overwrites the instance in place instead of building a new one.
				Globals.UnPack<TU8>(reader, out this.deviceType);
				Globals.UnPack<TU16>(reader, out this.address);
				Globals.UnPack<TU32>(reader, out this.serialNumber);
				Globals.UnPack<TStringA>(reader, out this.name);
				Globals.UnPack<TArray<TU16>>(reader, out this.registeredClientsAddresses);
				// Success is recorded only after all five fields have been read.
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception error)
			{
				// On failure, fields read before the failing one keep their newly parsed values
				// while Parsed reports Failed. The exception is then rethrown, so the caller still
				// sees the error.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
	/// <summary>
	/// Same pattern as DeviceInfo for a client: address, name, unlocked access level, and the
	/// addresses of the devices it is registered to.
	/// </summary>
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Data()]
	public class ClientInfo : Brimeto.Types.Devices.DeviceValueType
	{

		[Description("The address of the client")]
		public TU16 Address
		{
			get { return address; }
			set { address = value; }
		}
		[Description("The name of the client")]
		public TStringA Name
		{
			get { return name; }
			set { name = value; }
		}
		[Description("Access level unlocked by the client.")]
		public Brimeto.Core.CommonTypes.InstrumentAccessLevel AccessLevel
		{
			get { return accessLevel; }
			set { accessLevel = value; }
		}
		[Description("An array containing addresses of the devices the client is registered to.")]
		public TU16[] RegisteredToDevices
		{
			// As in DeviceInfo, the stored TArray<TU16> is exposed as a plain array through
			// explicit casts in both directions.
			get { return (TU16[])registeredToDevices; }
			set { registeredToDevices = (TArray<TU16>)value; }
		}

		/// <summary>
		/// Type_Id returns this 35969, which keeps ClientInfo apart from the other records in this
		/// file.
		/// </summary>
		public new const UInt16 TypeId = 35969;
		TU16 address;
		TStringA name;
		Brimeto.Core.CommonTypes.InstrumentAccessLevel accessLevel;
		TArray<TU16> registeredToDevices;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ClientInfo() {
			this.address = new TU16();
			this.name = new TStringA();
			// An enum needs no instance, so the access level starts at Locked while the other
			// fields get empty objects.
			this.accessLevel = Brimeto.Core.CommonTypes.InstrumentAccessLevel.Locked;
			this.registeredToDevices = new TArray<TU16>();
		}

		/// <summary>
		/// Constructor with all fields initialized by given parameters
		/// </summary>
		public ClientInfo(TU16 address,
			TStringA name,
			Brimeto.Core.CommonTypes.InstrumentAccessLevel accessLevel,
			TArray<TU16> registeredToDevices) {
			this.address = address;
			this.name = name;
			this.accessLevel = accessLevel;
			this.registeredToDevices = registeredToDevices;
		}

		public override UInt16 Type_Id {
			get { return TypeId; }
		}


		public override int GetHashCode() { return 0; }

		/// <summary>
		/// Equals override, member-wise recursive equality
		/// </summary>
		public override bool Equals(object obj)
		{
			ClientInfo comp;
			if (null == obj)
				return false;
			if (obj.GetType() == typeof(ClientInfo))
			{
				comp = (ClientInfo)obj;
				if (false ==
					this.address.Equals(comp.address))
					return false;
				if (false ==
					this.name.Equals(comp.name))
					return false;
				// The access level is an enum, so Equals compares the enum values.
				if (false ==
					this.accessLevel.Equals(comp.accessLevel))
					return false;
				if (false ==
					this.registeredToDevices.Equals(comp.registeredToDevices))
					return false;
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// == operator, member-wise == on all properties
		/// </summary>
		public static bool operator ==(ClientInfo a, ClientInfo b)
		{
			// If both are null, return true.
			if ((object)a == null && (object)b == null)
				return true;
			// If one is null, but not both, return false.
			if ((object)a == null)
				return false;

			return a.Equals(b);
		}


		/// <summary>
		/// != operator, member-wise != on all properties
		/// </summary>
		public static bool operator !=(ClientInfo a, ClientInfo b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The layout is address, name, access level, then the device address array, and
				// the parse side mirrors it field for field.
				this.address.ToBinaryStream(writer);
				this.name.ToBinaryStream(writer);
                // The enum has no ToBinaryStream of its own, so it is written through
                // CalrivoSerializeRoot.WriteEnum. ReadEnum in ParseBinaryStream must use the same
                // enum type so that both sides agree on the encoding.
                CalrivoSerializeRoot.WriteEnum<Brimeto.Core.CommonTypes.InstrumentAccessLevel>(this.accessLevel, writer);
				this.registeredToDevices.ToBinaryStream(writer);
			}
			catch (System.Exception error)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU16>(reader, out this.address);
				Globals.UnPack<TStringA>(reader, out this.name);
                // ReadEnum's result is cast back to InstrumentAccessLevel before it is stored.
                this.accessLevel = (Brimeto.Core.CommonTypes.InstrumentAccessLevel)CalrivoSerializeRoot.ReadEnum<Brimeto.Core.CommonTypes.InstrumentAccessLevel>(reader);
				Globals.UnPack<TArray<TU16>>(reader, out this.registeredToDevices);
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception error)
			{
				// As in DeviceInfo, a failure leaves any fields already read updated, marks the
				// object Failed, and rethrows.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
	/// <summary>
	/// Records a message that a client sent to a device: the sending ClientInfo, the receiving
	/// DeviceInfo, the two protocol headers, and the raw message bytes.
	/// </summary>
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Data()]
	public class TrafficLogClient : Brimeto.Types.Devices.DeviceValueType
	{
		public new const UInt16 TypeId = 21633;
		private ClientInfo from;
		private DeviceInfo to;
		private Brimeto.Core.XnpProtocol.XnpHeader xnpHead;
		private Brimeto.Core.XnpProtocol.FiHeader fiHead;
		private TBlob message;

		/// <summary>
		/// Default constructor
		/// </summary>
		public TrafficLogClient() {
			// Nested records are built through their own default constructors. A new instance
			// therefore serializes as an empty client, an empty device, default headers and an
			// empty blob.
			this.from = new ClientInfo();
			this.to = new DeviceInfo();
			this.xnpHead = new Brimeto.Core.XnpProtocol.XnpHeader();
			this.fiHead = new Brimeto.Core.XnpProtocol.FiHeader();
			this.message = new TBlob();
		}

		/// <summary>
		/// Constructor with all fields initialized by given parameters
		/// </summary>
		public TrafficLogClient(ClientInfo from,
			DeviceInfo to,
			Brimeto.Core.XnpProtocol.XnpHeader xnpHead,
			Brimeto.Core.XnpProtocol.FiHeader fiHead,
			TBlob message) {
			this.from = from;
			this.to = to;
			this.xnpHead = xnpHead;
			this.fiHead = fiHead;
			this.message = message;
		}

		[Description("Information about the client sending the traffic.")]
		public ClientInfo From
		{
			get { return from; }
			set { from = value; }
		}
		[Description("Information about the actor receiving the message")]
		public DeviceInfo To
		{
			get { return to; }
			set { to = value; }
		}
		/// <summary>
		/// A null description leaves the property grid with no help text for this property.
		/// </summary>
		[Description(null)]
		public Brimeto.Core.XnpProtocol.XnpHeader XnpHead
		{
			get { return xnpHead; }
			set { xnpHead = value; }
		}
		[Description(null)]
		public Brimeto.Core.XnpProtocol.FiHeader FiHead
		{
			get { return fiHead; }
			set { fiHead = value; }
		}
		[Description(null)]
		public TBlob Message
		{
			get { return message; }
			set { message = value; }
		}

		public override UInt16 Type_Id {
			get { return TypeId; }
		}


		public override int GetHashCode() { return 0; }

		/// <summary>
		/// Equals override, member-wise recursive equality
		/// </summary>
		public override bool Equals(object obj)
		{
			TrafficLogClient comp;
			if (null == obj)
				return false;
			if (obj.GetType() == typeof(TrafficLogClient))
			{
				comp = (TrafficLogClient)obj;
				// Comparison recurses through ClientInfo.Equals and DeviceInfo.Equals, so two log
				// records are equal only when every nested field matches.
				if (false ==
					this.from.Equals(comp.from))
					return false;
				if (false ==
					this.to.Equals(comp.to))
					return false;
				if (false ==
					this.xnpHead.Equals(comp.xnpHead))
					return false;
				if (false ==
					this.fiHead.Equals(comp.fiHead))
					return false;
				if (false ==
					this.message.Equals(comp.message))
					return false;
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// == operator, member-wise == on all properties
		/// </summary>
		public static bool operator ==(TrafficLogClient a, TrafficLogClient b)
		{
			// If both are null, return true.
			if ((object)a == null && (object)b == null)
				return true;
			// If one is null, but not both, return false.
			if ((object)a == null)
				return false;

			return a.Equals(b);
		}


		/// <summary>
		/// != operator, member-wise != on all properties
		/// </summary>
		public static bool operator !=(TrafficLogClient a, TrafficLogClient b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// Nested records are written back to back with no length written here between
				// them. Parsing therefore depends on each nested reader consuming exactly the
				// bytes its writer produced.
				this.from.ToBinaryStream(writer);
				this.to.ToBinaryStream(writer);
				this.xnpHead.ToBinaryStream(writer);
				this.fiHead.ToBinaryStream(writer);
				this.message.ToBinaryStream(writer);
			}
			catch (System.Exception error)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Reads follow the write order: client, device, XNP header, FI header, then the
				// blob.
				Globals.UnPack<ClientInfo>(reader, out this.from);
				Globals.UnPack<DeviceInfo>(reader, out this.to);
				Globals.UnPack<Brimeto.Core.XnpProtocol.XnpHeader>(reader, out this.xnpHead);
				Globals.UnPack<Brimeto.Core.XnpProtocol.FiHeader>(reader, out this.fiHead);
				Globals.UnPack<TBlob>(reader, out this.message);
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception error)
			{
				// Nested records parsed before the failure stay assigned to the fields.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
	/// <summary>
	/// Mirrors TrafficLogClient with the endpoints reversed: the sender is a DeviceInfo and the
	/// receiver is a ClientInfo.
	/// </summary>
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Data()]
	public class TrafficLogDevice : Brimeto.Types.Devices.DeviceValueType
	{
		public new const UInt16 TypeId = 9438;
		private DeviceInfo from;
		private ClientInfo to;
		private Brimeto.Core.XnpProtocol.XnpHeader xnpHead;
		private Brimeto.Core.XnpProtocol.FiHeader fiHead;
		private TBlob message;

		/// <summary>
		/// Default constructor
		/// </summary>
		public TrafficLogDevice() {
			// From is now a DeviceInfo and To a ClientInfo, the reverse of TrafficLogClient.
			this.from = new DeviceInfo();
			this.to = new ClientInfo();
			this.xnpHead = new Brimeto.Core.XnpProtocol.XnpHeader();
			this.fiHead = new Brimeto.Core.XnpProtocol.FiHeader();
			this.message = new TBlob();
		}

		/// <summary>
		/// Constructor with all fields initialized by given parameters
		/// </summary>
		public TrafficLogDevice(DeviceInfo from,
			ClientInfo to,
			Brimeto.Core.XnpProtocol.XnpHeader xnpHead,
			Brimeto.Core.XnpProtocol.FiHeader fiHead,
			TBlob message) {
			this.from = from;
			this.to = to;
			this.xnpHead = xnpHead;
			this.fiHead = fiHead;
			this.message = message;
		}

		[Description(null)]
		public DeviceInfo From
		{
			get { return from; }
			set { from = value; }
		}
		[Description(null)]
		public ClientInfo To
		{
			get { return to; }
			set { to = value; }
		}
		[Description(null)]
		public Brimeto.Core.XnpProtocol.XnpHeader XnpHead
		{
			get { return xnpHead; }
			set { xnpHead = value; }
		}
		[Description(null)]
		public Brimeto.Core.XnpProtocol.FiHeader FiHead
		{
			get { return fiHead; }
			set { fiHead = value; }
		}
		[Description(null)]
		public TBlob Message
		{
			get { return message; }
			set { message = value; }
		}

		public override UInt16 Type_Id {
			get { return TypeId; }
		}


		public override int GetHashCode() { return 0; }

		/// <summary>
		/// Equals override, member-wise recursive equality
		/// </summary>
		public override bool Equals(object obj)
		{
			TrafficLogDevice comp;
			if (null == obj)
				return false;
			if (obj.GetType() == typeof(TrafficLogDevice))
			{
				comp = (TrafficLogDevice)obj;
				if (false ==
					this.from.Equals(comp.from))
					return false;
				if (false ==
					this.to.Equals(comp.to))
					return false;
				if (false ==
					this.xnpHead.Equals(comp.xnpHead))
					return false;
				if (false ==
					this.fiHead.Equals(comp.fiHead))
					return false;
				if (false ==
					this.message.Equals(comp.message))
					return false;
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// == operator, member-wise == on all properties
		/// </summary>
		public static bool operator ==(TrafficLogDevice a, TrafficLogDevice b)
		{
			// If both are null, return true.
			if ((object)a == null && (object)b == null)
				return true;
			// If one is null, but not both, return false.
			if ((object)a == null)
				return false;

			return a.Equals(b);
		}


		/// <summary>
		/// != operator, member-wise != on all properties
		/// </summary>
		public static bool operator !=(TrafficLogDevice a, TrafficLogDevice b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The stream starts with the DeviceInfo bytes rather than the ClientInfo bytes, so
				// this layout and TrafficLogClient's cannot be parsed as each other.
				this.from.ToBinaryStream(writer);
				this.to.ToBinaryStream(writer);
				this.xnpHead.ToBinaryStream(writer);
				this.fiHead.ToBinaryStream(writer);
				this.message.ToBinaryStream(writer);
			}
			catch (System.Exception error)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// The read order must stay device, client, headers, then blob to match
				// ToBinaryStream above.
				Globals.UnPack<DeviceInfo>(reader, out this.from);
				Globals.UnPack<ClientInfo>(reader, out this.to);
				Globals.UnPack<Brimeto.Core.XnpProtocol.XnpHeader>(reader, out this.xnpHead);
				Globals.UnPack<Brimeto.Core.XnpProtocol.FiHeader>(reader, out this.fiHead);
				Globals.UnPack<TBlob>(reader, out this.message);
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception error)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
	/// <summary>
	/// Names one device by type, address and serial number, together with the trace stream selected
	/// for its traffic log.
	/// </summary>
	[Data()]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class TrafficLogEntry : Brimeto.Types.Devices.DeviceValueType
	{

		[Description(null)]
		public TU8 DeviceType
		{
			get { return deviceType; }
			set { deviceType = value; }
		}
		[Description(null)]
		public TU16 DeviceAddress
		{
			get { return deviceAddress; }
			set { deviceAddress = value; }
		}
		[Description(null)]
		public TU32 DeviceSerial
		{
			get { return deviceSerial; }
			set { deviceSerial = value; }
		}
		[Description(null)]
		public Brimeto.Core.CommonTypes.TraceStream TrafficLogStream
		{
			get { return trafficLogStream; }
			set { trafficLogStream = value; }
		}

		/// <summary>
		/// Type_Id returns this 16022 for every TrafficLogEntry.
		/// </summary>
		public new const UInt16 TypeId = 16022;
		private TU8 deviceType;
		private TU16 deviceAddress;
		private TU32 deviceSerial;
		private Brimeto.Core.CommonTypes.TraceStream trafficLogStream;

		/// <summary>
		/// Default constructor
		/// </summary>
		public TrafficLogEntry() {
			this.deviceType = new TU8();
			this.deviceAddress = new TU16();
			this.deviceSerial = new TU32();
			// The trace stream is an enum, so it defaults to None instead of a new instance.
			this.trafficLogStream = Brimeto.Core.CommonTypes.TraceStream.None;
		}

		/// <summary>
		/// Constructor with all fields initialized by given parameters
		/// </summary>
		public TrafficLogEntry(TU8 deviceType,
			TU16 deviceAddress,
			TU32 deviceSerial,
			Brimeto.Core.CommonTypes.TraceStream trafficLogStream) {
			this.deviceType = deviceType;
			this.deviceAddress = deviceAddress;
			this.deviceSerial = deviceSerial;
			this.trafficLogStream = trafficLogStream;
		}

		public override UInt16 Type_Id {
			get { return TypeId; }
		}


		public override int GetHashCode() { return 0; }

		/// <summary>
		/// Equals override, member-wise recursive equality
		/// </summary>
		public override bool Equals(object obj)
		{
			TrafficLogEntry comp;
			if (null == obj)
				return false;
			if (obj.GetType() == typeof(TrafficLogEntry))
			{
				comp = (TrafficLogEntry)obj;
				if (false ==
					this.deviceType.Equals(comp.deviceType))
					return false;
				if (false ==
					this.deviceAddress.Equals(comp.deviceAddress))
					return false;
				if (false ==
					this.deviceSerial.Equals(comp.deviceSerial))
					return false;
				// The stream selection is compared by enum value.
				if (false ==
					this.trafficLogStream.Equals(comp.trafficLogStream))
					return false;
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// == operator, member-wise == on all properties
		/// </summary>
		public static bool operator ==(TrafficLogEntry a, TrafficLogEntry b)
		{
			// If both are null, return true.
			if ((object)a == null && (object)b == null)
				return true;
			// If one is null, but not both, return false.
			if ((object)a == null)
				return false;

			return a.Equals(b);
		}


		/// <summary>
		/// != operator, member-wise != on all properties
		/// </summary>
		public static bool operator !=(TrafficLogEntry a, TrafficLogEntry b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The three identity fields are written first and the trace stream enum last.
				this.deviceType.ToBinaryStream(writer);
				this.deviceAddress.ToBinaryStream(writer);
				this.deviceSerial.ToBinaryStream(writer);
                // The enum goes through WriteEnum here and must be read back with ReadEnum of the
                // same type.
                CalrivoSerializeRoot.WriteEnum<Brimeto.Core.CommonTypes.TraceStream>(this.trafficLogStream, writer);
			}
			catch (System.Exception error)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU8>(reader, out this.deviceType);
				Globals.UnPack<TU16>(reader, out this.deviceAddress);
				Globals.UnPack<TU32>(reader, out this.deviceSerial);
                // ReadEnum's result is cast back to TraceStream after the three identity fields
                // have been unpacked in write order.
                this.trafficLogStream = (Brimeto.Core.CommonTypes.TraceStream)CalrivoSerializeRoot.ReadEnum<Brimeto.Core.CommonTypes.TraceStream>(reader);
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception error)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
	/// <summary>
	/// Pairs a TU32 hub chain value with a DeviceInstance. It serializes exactly those two fields,
	/// in that order.
	/// </summary>
	[Data()]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class UsbPosition : Brimeto.Types.Devices.DeviceValueType
	{
		public new const UInt16 TypeId = 65282;
		private TU32 xnpHubChain;
		private Brimeto.Core.CommonTypes.DeviceInstance instance;

		/// <summary>
		/// Default constructor
		/// </summary>
		public UsbPosition() {
			// Both fields start as empty instances so that Equals and serialization work on a new
			// object.
			this.xnpHubChain = new TU32();
			this.instance = new Brimeto.Core.CommonTypes.DeviceInstance();
		}

		/// <summary>
		/// Constructor with all fields initialized by given parameters
		/// </summary>
		public UsbPosition(TU32 xnpHubChain,
			Brimeto.Core.CommonTypes.DeviceInstance instance) {
			this.xnpHubChain = xnpHubChain;
			this.instance = instance;
		}

		[Description(null)]
		public TU32 XnpHubChain
		{
			get { return xnpHubChain; }
			set { xnpHubChain = value; }
		}
		[Description(null)]
		public Brimeto.Core.CommonTypes.DeviceInstance Instance
		{
			get { return instance; }
			set { instance = value; }
		}

		public override UInt16 Type_Id {
			get { return TypeId; }
		}


		public override int GetHashCode() { return 0; }

		/// <summary>
		/// Equals override, member-wise recursive equality
		/// </summary>
		public override bool Equals(object obj)
		{
			UsbPosition comp;
			if (null == obj)
				return false;
			if (obj.GetType() == typeof(UsbPosition))
			{
				comp = (UsbPosition)obj;
				// Two positions are equal only when both the hub chain value and the instance
				// compare equal.
				if (false ==
					this.xnpHubChain.Equals(comp.xnpHubChain))
					return false;
				if (false ==
					this.instance.Equals(comp.instance))
					return false;
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// == operator, member-wise == on all properties
		/// </summary>
		public static bool operator ==(UsbPosition a, UsbPosition b)
		{
			// If both are null, return true.
			if ((object)a == null && (object)b == null)
				return true;
			// If one is null, but not both, return false.
			if ((object)a == null)
				return false;

			return a.Equals(b);
		}


		/// <summary>
		/// != operator, member-wise != on all properties
		/// </summary>
		public static bool operator !=(UsbPosition a, UsbPosition b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The hub chain comes first and the instance second, and ParseBinaryStream reads
				// them in the same order.
				this.xnpHubChain.ToBinaryStream(writer);
				this.instance.ToBinaryStream(writer);
			}
			catch (System.Exception error)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// The same two-field order as ToBinaryStream. Swapping these calls would read the
				// instance bytes as the hub chain.
				Globals.UnPack<TU32>(reader, out this.xnpHubChain);
				Globals.UnPack<Brimeto.Core.CommonTypes.DeviceInstance>(reader, out this.instance);
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception error)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
	/// <summary>
	/// Shares the type, serial and name fields with DeviceInfo but drops the address and client
	/// list and adds a firmware VersionNumber. Its layout is type, serial, name, version, which is
	/// not a prefix of DeviceInfo's.
	/// </summary>
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Data()]
	public class DeviceFirmwareVersion : Brimeto.Types.Devices.DeviceValueType
	{

		[Description("The device type of the device")]
		public TU8 DeviceType
		{
			get { return deviceType; }
			set { deviceType = value; }
		}
		[Description("The serial number of the device")]
		public TU32 SerialNumber
		{
			get { return serialNumber; }
			set { serialNumber = value; }
		}
		[Description("The name of the device")]
		public TStringA Name
		{
			get { return name; }
			set { name = value; }
		}
		[Description("The version number for the device firmware")]
		public Brimeto.Core.CommonTypes.VersionNumber FirmwareVersion
		{
			get { return firmwareVersion; }
			set { firmwareVersion = value; }
		}

		/// <summary>
		/// Type_Id returns this 65283, next to UsbPosition's 65282.
		/// </summary>
		public new const UInt16 TypeId = 65283;
		TU8 deviceType;
		TU32 serialNumber;
		TStringA name;
		Brimeto.Core.CommonTypes.VersionNumber firmwareVersion;

		/// <summary>
		/// Default constructor
		/// </summary>
		public DeviceFirmwareVersion() {
			this.deviceType = new TU8();
			this.serialNumber = new TU32();
			this.name = new TStringA();
			// The version number starts as an empty instance like the other fields, so Equals and
			// serialization need no null handling on a new object.
			this.firmwareVersion = new Brimeto.Core.CommonTypes.VersionNumber();
		}

		/// <summary>
		/// Constructor with all fields initialized by given parameters
		/// </summary>
		public DeviceFirmwareVersion(TU8 deviceType,
			TU32 serialNumber,
			TStringA name,
			Brimeto.Core.CommonTypes.VersionNumber firmwareVersion) {
			this.deviceType = deviceType;
			this.serialNumber = serialNumber;
			this.name = name;
			this.firmwareVersion = firmwareVersion;
		}

		public override UInt16 Type_Id {
			get { return TypeId; }
		}


		public override int GetHashCode() { return 0; }

		/// <summary>
		/// Equals override, member-wise recursive equality
		/// </summary>
		public override bool Equals(object obj)
		{
			DeviceFirmwareVersion comp;
			if (null == obj)
				return false;
			if (obj.GetType() == typeof(DeviceFirmwareVersion))
			{
				comp = (DeviceFirmwareVersion)obj;
				if (false ==
					this.deviceType.Equals(comp.deviceType))
					return false;
				if (false ==
					this.serialNumber.Equals(comp.serialNumber))
					return false;
				if (false ==
					this.name.Equals(comp.name))
					return false;
				// The version comparison is delegated to VersionNumber.Equals.
				if (false ==
					this.firmwareVersion.Equals(comp.firmwareVersion))
					return false;
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// == operator, member-wise == on all properties
		/// </summary>
		public static bool operator ==(DeviceFirmwareVersion a, DeviceFirmwareVersion b)
		{
			// If both are null, return true.
			if ((object)a == null && (object)b == null)
				return true;
			// If one is null, but not both, return false.
			if ((object)a == null)
				return false;

			return a.Equals(b);
		}


		/// <summary>
		/// != operator, member-wise != on all properties
		/// </summary>
		public static bool operator !=(DeviceFirmwareVersion a, DeviceFirmwareVersion b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// Fields are written in the order type, serial, name, version, without the address
				// that DeviceInfo places second.
				this.deviceType.ToBinaryStream(writer);
				this.serialNumber.ToBinaryStream(writer);
				this.name.ToBinaryStream(writer);
				this.firmwareVersion.ToBinaryStream(writer);
			}
			catch (System.Exception error)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Read order matches the writer, so a stream written by DeviceInfo would misalign
				// here at the second field.
				Globals.UnPack<TU8>(reader, out this.deviceType);
				Globals.UnPack<TU32>(reader, out this.serialNumber);
				Globals.UnPack<TStringA>(reader, out this.name);
				Globals.UnPack<Brimeto.Core.CommonTypes.VersionNumber>(reader, out this.firmwareVersion);
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception error)
			{
				// A failure marks the object Failed and rethrows; fields read before it keep their
				// new values.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}

#pragma warning restore 1591
