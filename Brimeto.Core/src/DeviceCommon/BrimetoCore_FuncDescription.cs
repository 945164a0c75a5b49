/*
 * Declares the binary messages of function interface 0x2 and one test variable. The functions are
 * SetClientBounceMode, SendServiceLogEntries, ClearServiceLogEntries, WriteServiceLogEntry and
 * QueryRequestStatus. A request and its response share the same Id and Func_Name, so the two
 * halves of one function can be matched by id. Every class reports fixed metadata (Func_Id,
 * Func_Name, Func_InterfaceId, DefaultTimeOut). Every class writes its fields in declaration order
 * in ToBinaryStream and reads them back in the same order in ParseBinaryStream. Any change to
 * field order on one side must be made on the other, or the fields will be read back mismatched.
 */
using System.ComponentModel;
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpProtocol;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Response of function 1 with an empty payload. Only the response class for this id appears
	/// here; no matching request type is declared alongside it.
	/// </summary>
	[ResponseAttribute]
	public class SetClientBounceMode_Response : DeviceResponse<SetClientBounceMode_Response>
	{
		/// <summary>
		/// Function id on interface 0x2, shared by every class whose Func_Name is
		/// SetClientBounceMode.
		/// </summary>
		public const byte Id = 1;

		public SetClientBounceMode_Response()
		{
		}

		/// <summary>
		/// Returns false; of the classes here, only the QueryRequestStatus pair reports true.
		/// </summary>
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
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "SetClientBounceMode";
			}
		}

		/// <summary>
		/// Every class in this document reports 0x2, so these messages are told apart by Func_Id
		/// within that interface.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0x2;
			}
		}

		/// <summary>
		/// The Send and SetClientBounceMode classes report 0x2, the Clear and Write classes 0x0 and
		/// QueryRequestStatus 0x3; the base classes interpret the value.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0x2;
			}
		}

		/// <summary>
		/// Writes nothing, so this message adds zero payload bytes; the try/catch only rethrows.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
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
		/// Reads nothing and ignores count, so Parsed becomes PARSED_OK whatever bytes follow.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.PARSED_ERROR;
				throw;
			}
		}

	}

	/// <summary>
	/// Asks the device to send stored service log events in the StartIndex..StopIndex window. The
	/// payload is two TU32 values, start first.
	/// </summary>
	[RequestAttribute()]
	public class SendServiceLogEntries_Request : DeviceRequest<SendServiceLogEntries_Request>
	{
		public const byte Id = 2;
		private TU32 startIndex;
		private TU32 stopIndex;

		/// <summary>
		/// Fills both indices with fresh TU32 instances, so a default-constructed request can be
		/// written without setting either property.
		/// </summary>
		public SendServiceLogEntries_Request()
		{
			startIndex = new TU32();
			stopIndex = new TU32();
		}

		/// <summary>
		/// Stores both arguments as given, with no check that stopIndex is not below startIndex.
		/// </summary>
		public SendServiceLogEntries_Request(TU32 startIndex, TU32 stopIndex)
		{
			this.startIndex = startIndex;
			this.stopIndex = stopIndex;
		}

		[Description(@"A client use the ""StartIndex"" and ""StopIndex"" to limit how many service events the device shall send in one burst (flow control).
A device defines stored service events in chronologically order starting with index ""zero"" and counting upwards.
E.g. if a client want trace events to be sent in bursts of 10 and the device has 100 trace events stored the client has to send
this request ten times and with start/stop index set as: (0 - 9), (10 - 19), (20 - 29)... to get all trace event sent.
If the argument ""TraceCodeFilterList"" is used to filter out trace events with certain trace codes, the index values goes for
trace events covered by the filter.
E.g. If a device has 100 saved trace events, but only 10 trace event coverd by a given ""TraceCodeFilterList"", one request
with StartIndex = 0 and StopIndex = 9 will make the device to send all wanted trace events.")]
		public TU32 StartIndex
		{
			get
			{
				return startIndex;
			}
			set
			{
				this.startIndex = value;
			}
		}

		/// <summary>
		/// Carries no description of its own; its meaning is given in the StartIndex text as the
		/// inclusive end of the window.
		/// </summary>
		[Description(null)]
		public TU32 StopIndex
		{
			get
			{
				return stopIndex;
			}
			set
			{
				this.stopIndex = value;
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
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "SendServiceLogEntries";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0x2;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0x2;
			}
		}

		/// <summary>
		/// StartIndex is written before StopIndex; ParseBinaryStream reads in the same order, so
		/// swapping either side would reverse the window.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				startIndex.ToBinaryStream(writer);
				stopIndex.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Each Globals.UnPack assigns its field through out. If the second read throws, startIndex
		/// already holds its new value, Parsed is set to PARSED_ERROR and the exception is
		/// rethrown; count is not used.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out startIndex);
				Globals.UnPack(reader, out stopIndex);
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.PARSED_ERROR;
				throw;
			}
		}

	}

	/// <summary>
	/// Device reply to SendServiceLogEntries whose only payload is one TU32 holding the stored
	/// event count.
	/// </summary>
	[ResponseAttribute]
	public class SendServiceLogEntries_Response : DeviceResponse<SendServiceLogEntries_Response>
	{
		public const byte Id = 2;
		private TU32 numberOfLogEvents;

		/// <summary>
		/// Starts with a fresh TU32 so writing never touches an unset field.
		/// </summary>
		public SendServiceLogEntries_Response()
		{
			numberOfLogEvents = new TU32();
		}

		public SendServiceLogEntries_Response(TU32 numberOfLogEvents)
		{
			this.numberOfLogEvents = numberOfLogEvents;
		}

		[Description(@"A device shall always responde with how many events are stored when requested to send any.
The client use this information to calculate how many events are expected to be sent from the device.")]
		public TU32 NumberOfLogEvents
		{
			get
			{
				return numberOfLogEvents;
			}
			set
			{
				this.numberOfLogEvents = value;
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
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "SendServiceLogEntries";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0x2;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0x2;
			}
		}

		/// <summary>
		/// The whole payload is the single count value.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				numberOfLogEvents.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the one TU32; any bytes after it are left in the reader, since count is ignored.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out numberOfLogEvents);
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.PARSED_ERROR;
				throw;
			}
		}

	}

	/// <summary>
	/// Asks the device to clear its service log. The request carries no arguments and writes no
	/// payload bytes.
	/// </summary>
	[RequestAttribute()]
	public class ClearServiceLogEntries_Request : DeviceRequest<ClearServiceLogEntries_Request>
	{
		public const byte Id = 3;

		public ClearServiceLogEntries_Request()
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
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "ClearServiceLogEntries";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0x2;
			}
		}

		/// <summary>
		/// Reports 0x0 here, where SendServiceLogEntries reports 0x2.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0x0;
			}
		}

		public override void ToBinaryStream(BinaryWriter writer)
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
		/// Consumes nothing from the reader and always reports PARSED_OK unless setting Parsed
		/// itself throws.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.PARSED_ERROR;
				throw;
			}
		}

	}

	/// <summary>
	/// Acknowledgement of ClearServiceLogEntries with an empty payload, sharing Id 3 with the
	/// request.
	/// </summary>
	[ResponseAttribute]
	public class ClearServiceLogEntries_Response : DeviceResponse<ClearServiceLogEntries_Response>
	{
		public const byte Id = 3;

		public ClearServiceLogEntries_Response()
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
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "ClearServiceLogEntries";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0x2;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0x0;
			}
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.PARSED_ERROR;
				throw;
			}
		}

	}

	/// <summary>
	/// Sends one text entry to be written to the service log; the payload is one TStringA, whose
	/// own serializer decides how length and characters go on the wire.
	/// </summary>
	[RequestAttribute()]
	public class WriteServiceLogEntry_Request : DeviceRequest<WriteServiceLogEntry_Request>
	{
		public const byte Id = 4;
		private TStringA entry;

		/// <summary>
		/// The default entry is a fresh TStringA, so a request created without arguments still
		/// serializes.
		/// </summary>
		public WriteServiceLogEntry_Request()
		{
			entry = new TStringA();
		}

		public WriteServiceLogEntry_Request(TStringA entry)
		{
			this.entry = entry;
		}

		[Description(@"Character input")]
		public TStringA Entry
		{
			get
			{
				return entry;
			}
			set
			{
				this.entry = value;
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
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "WriteServiceLogEntry";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0x2;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0x0;
			}
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				entry.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Replaces the entry with the one UnPack reads; count is not used to bound the string.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out entry);
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.PARSED_ERROR;
				throw;
			}
		}

	}

	/// <summary>
	/// Empty acknowledgement of WriteServiceLogEntry with the same Id 4 as the request.
	/// </summary>
	[ResponseAttribute]
	public class WriteServiceLogEntry_Response : DeviceResponse<WriteServiceLogEntry_Response>
	{
		public const byte Id = 4;

		public WriteServiceLogEntry_Response()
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
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "WriteServiceLogEntry";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0x2;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0x0;
			}
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.PARSED_ERROR;
				throw;
			}
		}

	}

	/// <summary>
	/// Internal query about the state of an earlier request. It names that request by message type,
	/// interface id, message id and command handle, plus a 16-bit source address.
	/// </summary>
	[RequestAttribute()]
	public class QueryRequestStatus_Request : DeviceRequest<QueryRequestStatus_Request>
	{
		public const byte Id = 5;
		private FiMessageType requestMessageType;
		private TU8 requestInterfaceId;
		private TU8 requestMessageId;
		private TU8 requestCommandHandle;
		private TU16 sourceAddress;

		public QueryRequestStatus_Request()
		{
			// FiMessageType.None is the default so an unset request still writes a defined enum
			// value first.
			requestMessageType = FiMessageType.None;
			requestInterfaceId = new TU8();
			requestMessageId = new TU8();
			requestCommandHandle = new TU8();
			sourceAddress = new TU16();
		}

		/// <summary>
		/// Takes the five identifying values in the same order they go on the wire.
		/// </summary>
		public QueryRequestStatus_Request(FiMessageType requestMessageType, TU8 requestInterfaceId, TU8 requestMessageId, TU8 requestCommandHandle, TU16 sourceAddress)
		{
			this.requestMessageType = requestMessageType;
			this.requestInterfaceId = requestInterfaceId;
			this.requestMessageId = requestMessageId;
			this.requestCommandHandle = requestCommandHandle;
			this.sourceAddress = sourceAddress;
		}

		[Description(null)]
		public FiMessageType RequestMessageType
		{
			get
			{
				return requestMessageType;
			}
			set
			{
				this.requestMessageType = value;
			}
		}

		[Description(null)]
		public TU8 RequestInterfaceId
		{
			get
			{
				return requestInterfaceId;
			}
			set
			{
				this.requestInterfaceId = value;
			}
		}

		[Description(null)]
		public TU8 RequestMessageId
		{
			get
			{
				return requestMessageId;
			}
			set
			{
				this.requestMessageId = value;
			}
		}

		[Description(null)]
		public TU8 RequestCommandHandle
		{
			get
			{
				return requestCommandHandle;
			}
			set
			{
				this.requestCommandHandle = value;
			}
		}

		[Description(null)]
		public TU16 SourceAddress
		{
			get
			{
				return sourceAddress;
			}
			set
			{
				this.sourceAddress = value;
			}
		}

		/// <summary>
		/// Returns true, so this pair is flagged internal while every other function here returns
		/// false.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return true;
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "QueryRequestStatus";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0x2;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0x3;
			}
		}

		/// <summary>
		/// The enum goes first through CalrivoSerializeRoot.WriteEnum, then the interface id,
		/// message id, command handle and source address. ParseBinaryStream must keep this exact
		/// sequence.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<FiMessageType>(requestMessageType, writer);
				requestInterfaceId.ToBinaryStream(writer);
				requestMessageId.ToBinaryStream(writer);
				requestCommandHandle.ToBinaryStream(writer);
				sourceAddress.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// ReadEnum's result is cast back to FiMessageType before the remaining four fields
				// are unpacked in write order.
				requestMessageType = (FiMessageType)CalrivoSerializeRoot.ReadEnum<FiMessageType>(reader);
				Globals.UnPack(reader, out requestInterfaceId);
				Globals.UnPack(reader, out requestMessageId);
				Globals.UnPack(reader, out requestCommandHandle);
				Globals.UnPack(reader, out sourceAddress);
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.PARSED_ERROR;
				throw;
			}
		}

	}

	/// <summary>
	/// Reply to QueryRequestStatus whose whole payload is one QueryStatus enum value.
	/// </summary>
	[ResponseAttribute]
	public class QueryRequestStatus_Response : DeviceResponse<QueryRequestStatus_Response>
	{
		public const byte Id = 5;
		private QueryStatus status;

		public QueryRequestStatus_Response()
		{
			// QueryStatus.None is the initial status until a value is set or parsed.
			status = QueryStatus.None;
		}

		public QueryRequestStatus_Response(QueryStatus status)
		{
			this.status = status;
		}

		[Description(null)]
		public QueryStatus Status
		{
			get
			{
				return status;
			}
			set
			{
				this.status = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return true;
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "QueryRequestStatus";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0x2;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0x3;
			}
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The status is written through CalrivoSerializeRoot.WriteEnum, the same helper
				// ParseBinaryStream reads it back with.
				CalrivoSerializeRoot.WriteEnum<QueryStatus>(status, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				status = (QueryStatus)CalrivoSerializeRoot.ReadEnum<QueryStatus>(reader);
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.PARSED_ERROR;
				throw;
			}
		}

	}

	/// <summary>
	/// Variable 0x201 in category 0x20 holding one field of each base type, from 8-bit integers to
	/// a TU32 array. ExpandableObjectConverter lets a property grid expand its members.
	/// </summary>
	[VariableAttribute()]
	[Description(null)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Var_TestBaseTypes : VariableType
	{
		public const UInt16 VariableId = 0x201;
		private TU8 u8;
		private TU16 u16;
		private TU32 u32;
		private TS8 s8;
		private TS16 s16;
		private TS32 s32;
		private TD32 d32;
		private TD64 d64;
		private TBlob blob;
		private TBool trueOrFalse;
		private TStringA stringA;
		private TSyncTime syncTime;
		/// <summary>
		/// Stored as TArray&lt;TU32&gt; so it serializes and compares like the other fields, but
		/// exposed through the Array property as a plain TU32 array.
		/// </summary>
		private TArray<TU32> array;

		/// <summary>
		/// Creates a fresh instance for every field so serialization and Equals never meet an unset
		/// member on a default object.
		/// </summary>
		public Var_TestBaseTypes()
		{
			u8 = new TU8();
			u16 = new TU16();
			u32 = new TU32();
			s8 = new TS8();
			s16 = new TS16();
			s32 = new TS32();
			d32 = new TD32();
			d64 = new TD64();
			blob = new TBlob();
			trueOrFalse = new TBool();
			stringA = new TStringA();
			syncTime = new TSyncTime();
			array = new TArray<TU32>();
		}

		public Var_TestBaseTypes(TU8 u8, TU16 u16, TU32 u32, TS8 s8, TS16 s16, TS32 s32, TD32 d32, TD64 d64, TBlob blob, TBool trueOrFalse, TStringA stringA, TSyncTime syncTime, TArray<TU32> array)
		{
			this.u8 = u8;
			this.u16 = u16;
			this.u32 = u32;
			this.s8 = s8;
			this.s16 = s16;
			this.s32 = s32;
			this.d32 = d32;
			this.d64 = d64;
			this.blob = blob;
			this.trueOrFalse = trueOrFalse;
			this.stringA = stringA;
			this.syncTime = syncTime;
			this.array = array;
		}

		[Description(null)]
		public TU8 U8
		{
			get
			{
				return u8;
			}
			set
			{
				this.u8 = value;
			}
		}

		[Description(null)]
		public TU16 U16
		{
			get
			{
				return u16;
			}
			set
			{
				this.u16 = value;
			}
		}

		[Description(null)]
		public TU32 U32
		{
			get
			{
				return u32;
			}
			set
			{
				this.u32 = value;
			}
		}

		[Description(null)]
		public TS8 S8
		{
			get
			{
				return s8;
			}
			set
			{
				this.s8 = value;
			}
		}

		[Description(null)]
		public TS16 S16
		{
			get
			{
				return s16;
			}
			set
			{
				this.s16 = value;
			}
		}

		[Description(null)]
		public TS32 S32
		{
			get
			{
				return s32;
			}
			set
			{
				this.s32 = value;
			}
		}

		[Description(null)]
		public TD32 D32
		{
			get
			{
				return d32;
			}
			set
			{
				this.d32 = value;
			}
		}

		[Description(null)]
		public TD64 D64
		{
			get
			{
				return d64;
			}
			set
			{
				this.d64 = value;
			}
		}

		[Description(null)]
		public TBlob Blob
		{
			get
			{
				return blob;
			}
			set
			{
				this.blob = value;
			}
		}

		[Description(null)]
		public TBool TrueOrFalse
		{
			get
			{
				return trueOrFalse;
			}
			set
			{
				this.trueOrFalse = value;
			}
		}

		[Description(null)]
		public TStringA StringA
		{
			get
			{
				return stringA;
			}
			set
			{
				this.stringA = value;
			}
		}

		[Description(null)]
		public TSyncTime SyncTime
		{
			get
			{
				return syncTime;
			}
			set
			{
				this.syncTime = value;
			}
		}

		/// <summary>
		/// Converts between TU32[] and TArray&lt;TU32&gt; with casts in both directions; these rely
		/// on conversion operators of TArray&lt;TU32&gt;.
		/// </summary>
		[Description(null)]
		public TU32[] Array
		{
			get
			{
				return (TU32[])array;
			}
			set
			{
				this.array = (TArray<TU32>)value;
			}
		}

		public override UInt16 Variable_Id
		{
			get
			{
				return VariableId;
			}
		}

		/// <summary>
		/// Category 0x20 is reported alongside Variable_Id 0x201 and interface 0x2.
		/// </summary>
		public override UInt16 Category
		{
			get
			{
				return 0x20;
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return 0x2;
			}
		}

		/// <summary>
		/// Returns 0 for every instance. This keeps the rule that equal objects share a hash code,
		/// whatever field values Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Applies only when obj's runtime type is exactly Var_TestBaseTypes; a derived type goes
		/// to base.Equals. It compares the thirteen fields one by one with each field's own Equals
		/// and returns false at the first mismatch.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (obj.GetType() == typeof(Var_TestBaseTypes))
			{
				Var_TestBaseTypes a = (Var_TestBaseTypes)obj;
				if (!u8.Equals(a.u8)) return false;
				if (!u16.Equals(a.u16)) return false;
				if (!u32.Equals(a.u32)) return false;
				if (!s8.Equals(a.s8)) return false;
				if (!s16.Equals(a.s16)) return false;
				if (!s32.Equals(a.s32)) return false;
				if (!d32.Equals(a.d32)) return false;
				if (!d64.Equals(a.d64)) return false;
				if (!blob.Equals(a.blob)) return false;
				if (!trueOrFalse.Equals(a.trueOrFalse)) return false;
				if (!stringA.Equals(a.stringA)) return false;
				if (!syncTime.Equals(a.syncTime)) return false;
				if (!array.Equals(a.array)) return false;
				return true;
			}
			else
			{
				return base.Equals(obj);
			}
		}

		/// <summary>
		/// Both null gives true, a null left operand gives false, and a null right operand reaches
		/// a.Equals(null), which returns false.
		/// </summary>
		public static bool operator ==(Var_TestBaseTypes a, Var_TestBaseTypes b)
		{
			if ((object)a == null && (object)b == null) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}

		/// <summary>
		/// Defined as the negation of ==, so null handling matches that operator.
		/// </summary>
		public static bool operator !=(Var_TestBaseTypes a, Var_TestBaseTypes b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Writes the thirteen fields in declaration order, from u8 to array, each through its own
		/// serializer.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				u8.ToBinaryStream(writer);
				u16.ToBinaryStream(writer);
				u32.ToBinaryStream(writer);
				s8.ToBinaryStream(writer);
				s16.ToBinaryStream(writer);
				s32.ToBinaryStream(writer);
				d32.ToBinaryStream(writer);
				d64.ToBinaryStream(writer);
				blob.ToBinaryStream(writer);
				trueOrFalse.ToBinaryStream(writer);
				stringA.ToBinaryStream(writer);
				syncTime.ToBinaryStream(writer);
				array.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the fields in the same order as ToBinaryStream. If one read throws, the fields
		/// before it keep their new values and the rest keep their old ones, Parsed becomes
		/// PARSED_ERROR and the exception is rethrown.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out u8);
				Globals.UnPack(reader, out u16);
				Globals.UnPack(reader, out u32);
				Globals.UnPack(reader, out s8);
				Globals.UnPack(reader, out s16);
				Globals.UnPack(reader, out s32);
				Globals.UnPack(reader, out d32);
				Globals.UnPack(reader, out d64);
				Globals.UnPack(reader, out blob);
				Globals.UnPack(reader, out trueOrFalse);
				Globals.UnPack(reader, out stringA);
				Globals.UnPack(reader, out syncTime);
				Globals.UnPack(reader, out array);
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.PARSED_ERROR;
				throw;
			}
		}

	}

}
