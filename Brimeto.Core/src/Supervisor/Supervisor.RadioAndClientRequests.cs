/*
 * Defines the request and response message pairs for several supervisor functions: listing link
 * adapters, getting and setting the active radio, clearing log data, registering a client, finding
 * capability root causes and unlocking with a PIN. Each class returns a fixed function id, name,
 * interface id and default timeout through overrides of its DeviceRequest or DeviceResponse base.
 * Where a request and a response exist for the same function, they share the same id, name and
 * timeout. ToBinaryStream writes the fields in declaration order, and ParseBinaryStream reads them
 * back in that same order, so any change to one must be made in the other. Parsing sets the base
 * Parsed status to Completely only after every field is read, and sets it to Error before
 * rethrowing when a read throws.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor {
	/// <summary>
	/// Response with function id 39 whose whole payload is one array of link adapter entries,
	/// written and read as a single TArray.
	/// </summary>
	[ResponseAttribute]
	[Description("Returns an array with linkadapter info, all of the type Wifi. The info contains GUID, state and an interface description")]
	public class GetLinkAdapters_Response: DeviceResponse<GetLinkAdapters_Response> {
		/// <summary>
		/// Starts with an empty array, so serializing an instance that was never filled in writes
		/// an empty list.
		/// </summary>
		public GetLinkAdapters_Response() {
			this.adapters =  new TArray<LinkTypeInstance>();
		}
		
		/// <summary>
		/// Stores the given array as it is, with no validation or filtering.
		/// </summary>
		public GetLinkAdapters_Response(TArray<LinkTypeInstance> adapters): base() {
			this.adapters = adapters;
		}
		
		/// <summary>
		/// This backing field is what gets serialized; the Adapters property exposes it as a plain
		/// array.
		/// </summary>
		private TArray<LinkTypeInstance> adapters;
		/// <summary>
		/// The field and the property have different types, so the getter and setter rely on
		/// conversions between TArray&lt;LinkTypeInstance&gt; and LinkTypeInstance[] that TArray
		/// defines.
		/// </summary>
		[Description("")]
		public LinkTypeInstance[] Adapters {
			get {
				return adapters;
			}
			set {
				adapters = value;
			}
		}
		/// <summary>
		/// Func_Id returns this value; because it is a const, other code can refer to the id
		/// without an instance.
		/// </summary>
		public const byte Id = 39;

		#region DeviceResponse Members
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name {
			get { return "GetLinkAdapters"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId {
			// Every message in this file reports interface id 255.
			get { return 255; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			// A default timeout of 3 is also used by the RegisterClientToSupervisor2 pair.
			get { return 3; }
		}

		public override void ToBinaryStream(BinaryWriter writer) {
			// Serialize variables in class Supervisor::GetLinkAdapters_Response
			try {
				// The array is the only field, so the wire form is exactly what
				// TArray.ToBinaryStream writes.
				adapters.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// Parse variables in class Supervisor::GetLinkAdapters_Response
			try {
				// Globals.UnPack replaces the field through its out parameter with a newly parsed
				// array.
				Globals.UnPack(reader, out adapters);
				// This line is reached only after UnPack returns; a failed read goes to the catch,
				// which sets Error and rethrows.
				base.Parsed = ParsedStatus.Completely;
			}
			catch(Exception) { base.Parsed = ParsedStatus.Error;  throw; }
		}

		#endregion
	}

	/// <summary>
	/// Request with id 40 that carries a list of radio entries; the Obsolete attribute makes the
	/// compiler warn wherever the class is referenced.
	/// </summary>
	[RequestAttribute]
	[Description("Obsolete: Use Wirelessnetworking::SetActiveRadio instead.")]
	[Obsolete()]
	public class SetActiveRadio_Request: DeviceRequest<SetActiveRadio_Request> {
		/// <summary>
		/// An empty radio list by default lets a fresh request serialize as an empty array.
		/// </summary>
		public SetActiveRadio_Request() {
			this.radios =  new TArray<LinkTypeWrap>();
		}
		
		public SetActiveRadio_Request(TArray<LinkTypeWrap> radios): base() {
			this.radios = radios;
		}
		
		/// <summary>
		/// Serialized as one TArray; the Radios property converts between it and LinkTypeWrap[].
		/// </summary>
		private TArray<LinkTypeWrap> radios;
		[Description("")]
		public LinkTypeWrap[] Radios {
			get {
				return radios;
			}
			set {
				radios = value;
			}
		}
		/// <summary>
		/// Same id as SetActiveRadio_Response, which also returns the name SetActiveRadio.
		/// </summary>
		public const byte Id = 40;

		#region DeviceRequest Members
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name {
			get { return "SetActiveRadio"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 255; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			// The request and the response for SetActiveRadio both use timeout 2.
			get { return 2; }
		}

		public override void ToBinaryStream(BinaryWriter writer) {
			// Serialize variables in class Supervisor::SetActiveRadio_Request
			try {
				// The radio list is the only payload of this request.
				radios.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// Parse variables in class Supervisor::SetActiveRadio_Request
			try {
				// Reads the list back in the layout that ToBinaryStream writes; on failure the
				// catch sets Parsed to Error before rethrowing.
				Globals.UnPack(reader, out radios);
				base.Parsed = ParsedStatus.Completely;
			}
			catch(Exception) { base.Parsed = ParsedStatus.Error;  throw; }
		}

		#endregion
	}

	/// <summary>
	/// Response with id 40 and no fields; it matches the id, name and timeout of
	/// SetActiveRadio_Request.
	/// </summary>
	[ResponseAttribute]
	[Description("Obsolete: Use Wirelessnetworking::SetActiveRadio instead.")]
	[Obsolete()]
	public class SetActiveRadio_Response: DeviceResponse<SetActiveRadio_Response> {
		public const byte Id = 40;

		#region DeviceResponse Members
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name {
			get { return "SetActiveRadio"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 255; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 2; }
		}

		/// <summary>
		/// With no fields, nothing is written and the message body is empty.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// Serialize variables in class Supervisor::SetActiveRadio_Response
			try {
			}
			catch(Exception) { throw; }
		}

		/// <summary>
		/// Nothing is read from the reader, so parsing always succeeds and sets Completely whatever
		/// the stream holds.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// Parse variables in class Supervisor::SetActiveRadio_Response
			try {
				base.Parsed = ParsedStatus.Completely;
			}
			catch(Exception) { base.Parsed = ParsedStatus.Error;  throw; }
		}

		#endregion
	}

	/// <summary>
	/// Request with id 41 and no payload; the radio list travels only in GetActiveRadio_Response.
	/// </summary>
	[RequestAttribute]
	[Description("Obsolete: Use Wirelessnetworking::GetActiveRadio instead.")]
	[Obsolete()]
	public class GetActiveRadio_Request: DeviceRequest<GetActiveRadio_Request> {
		public const byte Id = 41;

		#region DeviceRequest Members
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name {
			get { return "GetActiveRadio"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 255; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 2; }
		}

		/// <summary>
		/// Writes nothing, because the request has no fields.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// Serialize variables in class Supervisor::GetActiveRadio_Request
			try {
			}
			catch(Exception) { throw; }
		}

		/// <summary>
		/// No reads take place, so the status becomes Completely without touching the stream.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// Parse variables in class Supervisor::GetActiveRadio_Request
			try {
				base.Parsed = ParsedStatus.Completely;
			}
			catch(Exception) { base.Parsed = ParsedStatus.Error;  throw; }
		}

		#endregion
	}

	/// <summary>
	/// Response with id 41 that holds a radio list in the same TArray&lt;LinkTypeWrap&gt; form that
	/// SetActiveRadio_Request sends.
	/// </summary>
	[ResponseAttribute]
	[Description("Obsolete: Use Wirelessnetworking::GetActiveRadio instead.")]
	[Obsolete()]
	public class GetActiveRadio_Response: DeviceResponse<GetActiveRadio_Response> {
		/// <summary>
		/// An empty list by default, so a fresh response serializes without a null array.
		/// </summary>
		public GetActiveRadio_Response() {
			this.radios =  new TArray<LinkTypeWrap>();
		}
		
		public GetActiveRadio_Response(TArray<LinkTypeWrap> radios): base() {
			this.radios = radios;
		}
		
		/// <summary>
		/// Backing field for Radios; the property converts it to and from LinkTypeWrap[].
		/// </summary>
		private TArray<LinkTypeWrap> radios;
		[Description("")]
		public LinkTypeWrap[] Radios {
			get {
				return radios;
			}
			set {
				radios = value;
			}
		}
		public const byte Id = 41;

		#region DeviceResponse Members
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name {
			get { return "GetActiveRadio"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 255; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 2; }
		}

		public override void ToBinaryStream(BinaryWriter writer) {
			// Serialize variables in class Supervisor::GetActiveRadio_Response
			try {
				// The array is the only field, written in the same layout that
				// SetActiveRadio_Request uses for its radios.
				radios.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// Parse variables in class Supervisor::GetActiveRadio_Response
			try {
				// Replaces the list with the parsed one; Completely is set only if this read
				// succeeds.
				Globals.UnPack(reader, out radios);
				base.Parsed = ParsedStatus.Completely;
			}
			catch(Exception) { base.Parsed = ParsedStatus.Error;  throw; }
		}

		#endregion
	}

	/// <summary>
	/// Request with id 42 that carries three selectors: device type, device serial and file area,
	/// in that wire order.
	/// </summary>
	[RequestAttribute]
	[Description("Tell the supervisor to clear the log data for the specified devices and filearea.")]
	public class ClearLogData_Request: DeviceRequest<ClearLogData_Request> {
		/// <summary>
		/// The zeros match the wildcard value named in the DeviceType and DeviceSerial
		/// descriptions, and FileArea.None is the no-area case, so every selector in a default
		/// request is at its wildcard.
		/// </summary>
		public ClearLogData_Request() {
			this.deviceType = 0;
			this.deviceSerial = 0;
			this.fileArea = Brimeto.Core.FileTransfer.FileArea.None;
		}
		
		/// <summary>
		/// Takes the three selectors as given; the wildcard zeros are not replaced or checked here.
		/// </summary>
		public ClearLogData_Request(TU8 deviceType, TU32 deviceSerial, Brimeto.Core.FileTransfer.FileArea fileArea): base() {
			this.deviceType = deviceType;
			this.deviceSerial = deviceSerial;
			this.fileArea = fileArea;
		}
		
		private TU8 deviceType;
		[Description("The device type, can be wildcard with 0")]
		public TU8 DeviceType {
			get {
				return deviceType;
			}
			set {
				deviceType = value;
			}
		}
		private TU32 deviceSerial;
		[Description("The device serial, can be wildcard with 0.")]
		public TU32 DeviceSerial {
			get {
				return deviceSerial;
			}
			set {
				deviceSerial = value;
			}
		}
		private Brimeto.Core.FileTransfer.FileArea fileArea;
		[Description("Specifies the file area to clear. Using wildcard (no filearea specified, i.e. FileArea_None) will only clear hardcoded file areas Service and Trace. Varable file area will never be cleared.")]
		public Brimeto.Core.FileTransfer.FileArea FileArea {
			get {
				return fileArea;
			}
			set {
				fileArea = value;
			}
		}
		/// <summary>
		/// Shared with ClearLogData_Response, which also returns the name ClearLogData.
		/// </summary>
		public const byte Id = 42;

		#region DeviceRequest Members
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name {
			get { return "ClearLogData"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 255; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			// Timeout 5 is the largest in this file and is also used by ClearLogData_Response.
			get { return 5; }
		}

		/// <summary>
		/// Writes type, serial, then file area; the numeric fields are cast to DeviceValueType so
		/// its ToBinaryStream writes them.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// Serialize variables in class Supervisor::ClearLogData_Request
			try {
				((DeviceValueType)deviceType).ToBinaryStream(writer);
				((DeviceValueType)deviceSerial).ToBinaryStream(writer);
				// The enum goes through WriteEnum instead of a DeviceValueType cast; ReadEnum in
				// ParseBinaryStream is its counterpart.
				CalrivoSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(fileArea, writer);
			}
			catch(Exception) { throw; }
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// Parse variables in class Supervisor::ClearLogData_Request
			try {
				// Reads deviceType and then deviceSerial, the same order ToBinaryStream writes
				// them.
				Globals.UnPack(reader, out deviceType);
				Globals.UnPack(reader, out deviceSerial);
				// The value returned by ReadEnum is cast back to FileArea before it is stored.
				fileArea = (Brimeto.Core.FileTransfer.FileArea)CalrivoSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader);
				base.Parsed = ParsedStatus.Completely;
			}
			catch(Exception) { base.Parsed = ParsedStatus.Error;  throw; }
		}

		#endregion
	}

	/// <summary>
	/// Response with id 42 and no fields, so its payload is empty in both directions.
	/// </summary>
	[ResponseAttribute]
	[Description("Tell the supervisor to clear the log data for the specified devices and filearea.")]
	public class ClearLogData_Response: DeviceResponse<ClearLogData_Response> {
		public const byte Id = 42;

		#region DeviceResponse Members
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name {
			get { return "ClearLogData"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 255; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 5; }
		}

		/// <summary>
		/// Nothing is written, because the response has no fields.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// Serialize variables in class Supervisor::ClearLogData_Response
			try {
			}
			catch(Exception) { throw; }
		}

		/// <summary>
		/// No reads take place, so the status becomes Completely as soon as the method runs.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// Parse variables in class Supervisor::ClearLogData_Response
			try {
				base.Parsed = ParsedStatus.Completely;
			}
			catch(Exception) { base.Parsed = ParsedStatus.Error;  throw; }
		}

		#endregion
	}

	/// <summary>
	/// Request with id 43 that carries flags, a client id and a display name, serialized in that
	/// order.
	/// </summary>
	[RequestAttribute]
	[Description("Before talking to supervisor a client must be registred")]
	public class RegisterClientToSupervisor2_Request: DeviceRequest<RegisterClientToSupervisor2_Request> {
		/// <summary>
		/// Zero flags and id and an empty name, so a fresh request serializes without a null name.
		/// </summary>
		public RegisterClientToSupervisor2_Request() {
			this.flags = 0;
			this.clientId = 0;
			this.clientName =  new TStringA();
		}
		
		public RegisterClientToSupervisor2_Request(TU32 flags, TU32 clientId, TStringA clientName): base() {
			this.flags = flags;
			this.clientId = clientId;
			this.clientName = clientName;
		}
		
		private TU32 flags;
		[Description("Flags to control the replacement behavior in client list ")]
		public TU32 Flags {
			get {
				return flags;
			}
			set {
				flags = value;
			}
		}
		private TU32 clientId;
		[Description("")]
		public TU32 ClientId {
			get {
				return clientId;
			}
			set {
				clientId = value;
			}
		}
		/// <summary>
		/// The name is a TStringA and is written through the same DeviceValueType cast as the
		/// numeric fields.
		/// </summary>
		private TStringA clientName;
		[Description("Displayname for client")]
		public TStringA ClientName {
			get {
				return clientName;
			}
			set {
				clientName = value;
			}
		}
		/// <summary>
		/// Shared with RegisterClientToSupervisor2_Response.
		/// </summary>
		public const byte Id = 43;

		#region DeviceRequest Members
		/// <summary>
		/// This request and its response are the only messages in the file whose IsInternal returns
		/// true.
		/// </summary>
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return true; }
		}
		
		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name {
			get { return "RegisterClientToSupervisor2"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 255; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 3; }
		}

		/// <summary>
		/// Writes flags, clientId and clientName in that order, each through its DeviceValueType
		/// cast.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// Serialize variables in class Supervisor::RegisterClientToSupervisor2_Request
			try {
				((DeviceValueType)flags).ToBinaryStream(writer);
				((DeviceValueType)clientId).ToBinaryStream(writer);
				((DeviceValueType)clientName).ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// Parse variables in class Supervisor::RegisterClientToSupervisor2_Request
			try {
				// The read order mirrors the write order; reordering either side would shift every
				// later field.
				Globals.UnPack(reader, out flags);
				Globals.UnPack(reader, out clientId);
				Globals.UnPack(reader, out clientName);
				base.Parsed = ParsedStatus.Completely;
			}
			catch(Exception) { base.Parsed = ParsedStatus.Error;  throw; }
		}

		#endregion
	}

	/// <summary>
	/// Response with id 43 that carries a result enum, the supervisor instance, the client's
	/// information and an array of duplicate client entries.
	/// </summary>
	[ResponseAttribute]
	[Description("Before talking to supervisor a client must be registred")]
	public class RegisterClientToSupervisor2_Response: DeviceResponse<RegisterClientToSupervisor2_Response> {
		/// <summary>
		/// Each field gets a fresh object, so ToBinaryStream can call into every nested value of a
		/// default response without a null.
		/// </summary>
		public RegisterClientToSupervisor2_Response() {
			this.result = ClientRegisterErrorFlags.None;
			this.supervisorInstance =  new Brimeto.Core.CommonTypes.DeviceInstance();
			this.information =  new ClientInfo();
			this.duplicates =  new TArray<ClientInfo>();
		}
		
		/// <summary>
		/// Stores the four values as given; the Duplicates array may be empty.
		/// </summary>
		public RegisterClientToSupervisor2_Response(ClientRegisterErrorFlags result, Brimeto.Core.CommonTypes.DeviceInstance supervisorInstance, ClientInfo information, TArray<ClientInfo> duplicates): base() {
			this.result = result;
			this.supervisorInstance = supervisorInstance;
			this.information = information;
			this.duplicates = duplicates;
		}
		
		private ClientRegisterErrorFlags result;
		[Description("Result of the request")]
		public ClientRegisterErrorFlags Result {
			get {
				return result;
			}
			set {
				result = value;
			}
		}
		private Brimeto.Core.CommonTypes.DeviceInstance supervisorInstance;
		[Description("Supervisor type and serial")]
		public Brimeto.Core.CommonTypes.DeviceInstance SupervisorInstance {
			get {
				return supervisorInstance;
			}
			set {
				supervisorInstance = value;
			}
		}
		private ClientInfo information;
		[Description("The clients current information")]
		public ClientInfo Information {
			get {
				return information;
			}
			set {
				information = value;
			}
		}
		/// <summary>
		/// Backing field for Duplicates; it holds zero or more ClientInfo entries and is exposed as
		/// ClientInfo[].
		/// </summary>
		private TArray<ClientInfo> duplicates;
		[Description("Duplicate clients was found and this was there information")]
		public ClientInfo[] Duplicates {
			get {
				return duplicates;
			}
			set {
				duplicates = value;
			}
		}
		public const byte Id = 43;

		#region DeviceResponse Members
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return true; }
		}
		
		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name {
			get { return "RegisterClientToSupervisor2"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 255; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 3; }
		}

		/// <summary>
		/// The wire order is result, supervisor instance, information, then duplicates;
		/// ParseBinaryStream depends on this order.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// Serialize variables in class Supervisor::RegisterClientToSupervisor2_Response
			try {
				// The enum is written first through WriteEnum; the nested objects that follow
				// write themselves.
				CalrivoSerializeRoot.WriteEnum<ClientRegisterErrorFlags>(result, writer);
				supervisorInstance.ToBinaryStream(writer);
				information.ToBinaryStream(writer);
				duplicates.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
		}

		/// <summary>
		/// Reads in the same four steps; if a later step throws, the fields read before it already
		/// hold their new values, while Parsed becomes Error.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// Parse variables in class Supervisor::RegisterClientToSupervisor2_Response
			try {
				// The value returned by ReadEnum is cast back to ClientRegisterErrorFlags.
				result = (ClientRegisterErrorFlags)CalrivoSerializeRoot.ReadEnum<ClientRegisterErrorFlags>(reader);
				Globals.UnPack(reader, out supervisorInstance);
				Globals.UnPack(reader, out information);
				Globals.UnPack(reader, out duplicates);
				base.Parsed = ParsedStatus.Completely;
			}
			catch(Exception) { base.Parsed = ParsedStatus.Error;  throw; }
		}

		#endregion
	}

	/// <summary>
	/// Request with id 44 whose only field is the status type to evaluate.
	/// </summary>
	[RequestAttribute]
	[Description("Search through capability tree for broken capabilties and populate a list with the rootcauses")]
	public class CapabilityRootCause_Request: DeviceRequest<CapabilityRootCause_Request> {
		/// <summary>
		/// The default status type is None.
		/// </summary>
		public CapabilityRootCause_Request() {
			this.capabilityStatusType = Brimeto.Core.Supervisor.CapabilityStatusType.None;
		}
		
		public CapabilityRootCause_Request(CapabilityStatusType capabilityStatusType): base() {
			this.capabilityStatusType = capabilityStatusType;
		}
		
		private CapabilityStatusType capabilityStatusType;
		[Description("The status type that the root cause should be calculated for")]
		public CapabilityStatusType CapabilityStatusType {
			get {
				return capabilityStatusType;
			}
			set {
				capabilityStatusType = value;
			}
		}
		public const byte Id = 44;

		#region DeviceRequest Members
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name {
			get { return "CapabilityRootCause"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 255; }
		}
		
		/// <summary>
		/// This pair is the only one in the file with a default timeout of 0.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 0; }
		}

		public override void ToBinaryStream(BinaryWriter writer) {
			// Serialize variables in class Supervisor::CapabilityRootCause_Request
			try {
				// The only field is written through WriteEnum.
				CalrivoSerializeRoot.WriteEnum<CapabilityStatusType>(capabilityStatusType, writer);
			}
			catch(Exception) { throw; }
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// Parse variables in class Supervisor::CapabilityRootCause_Request
			try {
				// Reads the single enum back and casts it to CapabilityStatusType.
				capabilityStatusType = (CapabilityStatusType)CalrivoSerializeRoot.ReadEnum<CapabilityStatusType>(reader);
				base.Parsed = ParsedStatus.Completely;
			}
			catch(Exception) { base.Parsed = ParsedStatus.Error;  throw; }
		}

		#endregion
	}

	/// <summary>
	/// Response with id 44 that carries two lists of TU16 capability ids.
	/// </summary>
	[ResponseAttribute]
	[Description("Search through capability tree for broken capabilties and populate a list with the rootcauses")]
	public class CapabilityRootCause_Response: DeviceResponse<CapabilityRootCause_Response> {
		/// <summary>
		/// Both lists start empty, so a fresh response serializes as two empty arrays.
		/// </summary>
		public CapabilityRootCause_Response() {
			this.rootCauses =  new TArray<TU16>();
			this.mainCapabilities =  new TArray<TU16>();
		}
		
		public CapabilityRootCause_Response(TArray<TU16> rootCauses, TArray<TU16> mainCapabilities): base() {
			this.rootCauses = rootCauses;
			this.mainCapabilities = mainCapabilities;
		}
		
		/// <summary>
		/// Each entry is a TU16 capability id; this list is written first.
		/// </summary>
		private TArray<TU16> rootCauses;
		[Description("A list of capability ids that is the cause for the specified status of the main capabilities")]
		public TU16[] RootCauses {
			get {
				return rootCauses;
			}
			set {
				rootCauses = value;
			}
		}
		/// <summary>
		/// The second list on the wire, after rootCauses.
		/// </summary>
		private TArray<TU16> mainCapabilities;
		[Description("A list of capability ids representing the affected main capabilities")]
		public TU16[] MainCapabilities {
			get {
				return mainCapabilities;
			}
			set {
				mainCapabilities = value;
			}
		}
		public const byte Id = 44;

		#region DeviceResponse Members
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name {
			get { return "CapabilityRootCause"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 255; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 0; }
		}

		public override void ToBinaryStream(BinaryWriter writer) {
			// Serialize variables in class Supervisor::CapabilityRootCause_Response
			try {
				// The two arrays have identical element types, so only this order tells the root
				// cause list apart from the main capability list.
				rootCauses.ToBinaryStream(writer);
				mainCapabilities.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// Parse variables in class Supervisor::CapabilityRootCause_Response
			try {
				// Must read rootCauses before mainCapabilities to match the write order.
				Globals.UnPack(reader, out rootCauses);
				Globals.UnPack(reader, out mainCapabilities);
				base.Parsed = ParsedStatus.Completely;
			}
			catch(Exception) { base.Parsed = ParsedStatus.Error;  throw; }
		}

		#endregion
	}

	/// <summary>
	/// Request with id 45 whose only field is the PIN code string.
	/// </summary>
	[RequestAttribute]
	[Description("Try to unlock the instrument with the PIN code.")]
	public class TryUnlockWithPin_Request: DeviceRequest<TryUnlockWithPin_Request> {
		/// <summary>
		/// Starts with an empty string, so a fresh request serializes without a null code.
		/// </summary>
		public TryUnlockWithPin_Request() {
			this.code =  new TStringA();
		}
		
		public TryUnlockWithPin_Request(TStringA code): base() {
			this.code = code;
		}
		
		private TStringA code;
		[Description("Pin code as a string of 4 numeric characters.")]
		public TStringA Code {
			get {
				return code;
			}
			set {
				code = value;
			}
		}
		public const byte Id = 45;

		#region DeviceRequest Members
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name {
			get { return "TryUnlockWithPin"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 255; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			// The request and the response for TryUnlockWithPin both use timeout 2.
			get { return 2; }
		}

		/// <summary>
		/// Writes the code through a DeviceValueType cast, like the other scalar fields in this
		/// file.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// Serialize variables in class Supervisor::TryUnlockWithPin_Request
			try {
				((DeviceValueType)code).ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// Parse variables in class Supervisor::TryUnlockWithPin_Request
			try {
				// The only read; the status becomes Completely once the string is parsed.
				Globals.UnPack(reader, out code);
				base.Parsed = ParsedStatus.Completely;
			}
			catch(Exception) { base.Parsed = ParsedStatus.Error;  throw; }
		}

		#endregion
	}

	/// <summary>
	/// Response with id 45 that carries a success flag followed by a count of remaining tries.
	/// </summary>
	[ResponseAttribute]
	[Description("Try to unlock the instrument with the PIN code.")]
	public class TryUnlockWithPin_Response: DeviceResponse<TryUnlockWithPin_Response> {
		/// <summary>
		/// A default response has both fields at false and zero.
		/// </summary>
		public TryUnlockWithPin_Response() {
			this.unlockSuccessful = false;
			this.triesRemaining = 0;
		}
		
		public TryUnlockWithPin_Response(TBool unlockSuccessful, TU8 triesRemaining): base() {
			this.unlockSuccessful = unlockSuccessful;
			this.triesRemaining = triesRemaining;
		}
		
		private TBool unlockSuccessful;
		[Description("Indicates if PIN was correct and instrument was unlocked.")]
		public TBool UnlockSuccessful {
			get {
				return unlockSuccessful;
			}
			set {
				unlockSuccessful = value;
			}
		}
		private TU8 triesRemaining;
		[Description("Number of remaining tries before instrument is locked.")]
		public TU8 TriesRemaining {
			get {
				return triesRemaining;
			}
			set {
				triesRemaining = value;
			}
		}
		public const byte Id = 45;

		#region DeviceResponse Members
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id {
			get { return Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name {
			get { return "TryUnlockWithPin"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 255; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 2; }
		}

		/// <summary>
		/// Writes the success flag first, then the remaining tries count.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// Serialize variables in class Supervisor::TryUnlockWithPin_Response
			try {
				((DeviceValueType)unlockSuccessful).ToBinaryStream(writer);
				((DeviceValueType)triesRemaining).ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// Parse variables in class Supervisor::TryUnlockWithPin_Response
			try {
				// Reads unlockSuccessful and then triesRemaining, matching the write order.
				Globals.UnPack(reader, out unlockSuccessful);
				Globals.UnPack(reader, out triesRemaining);
				base.Parsed = ParsedStatus.Completely;
			}
			catch(Exception) { base.Parsed = ParsedStatus.Error;  throw; }
		}

		#endregion
	}

}
