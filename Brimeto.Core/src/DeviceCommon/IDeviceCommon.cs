using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
namespace Brimeto.Core.DeviceCommon
{
	#region Responses

    /// <summary>
    /// The response for Id 217 carries no fields. Which event follows depends on the task that was
    /// aborted.
    /// </summary>
    [Brimeto.Types.Response]
	[Description("The requested task is aborted, and a event is generated. The event sent depends on which task was aborted")]
	public class Stop_Response : Brimeto.Types.Devices.DeviceResponse<Stop_Response>
	{

		#region variables

		/// <summary>
		/// This Id must stay unique among functions on interface 2, because Func_Id and
		/// Func_InterfaceId together identify the function.
		/// </summary>
		public const byte Id = 217;

		#endregion

		#region DeviceResponse Members

		/// <summary>
		/// The constructor.
		/// </summary>
		public Stop_Response()
		{
			 
		}
		
		/// <summary>
		/// Is this an internal request or visible for the user.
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
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		/// <summary>
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "Stop";
			}
		}
		/// <summary>
		/// An identifer that's used with other parameters to define the whole function. It therefor must have the same value as all the other requests/commands/events with the same protokol interface address.
		///  A request/response only support one protokol interface at a time if this is decided with this value for the request. There is no way to set/clear extra flags in this value!!!
		/// Remember 127 is reserved for future use on both requests/responsew and commands/events! Zero is reserved for a special case also!
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// A default timeout a request should wait for the response.
		/// </summary>
		[Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			// All messages in this file use 2 here except the SendLocallyStoredTrace pair, which
			// uses 100.
			get
			{
				return (TU16)2;
			}
		}

		/// <summary>
		/// Inherited. Constructs a serial bytestream of the content of its self to be sent to an device. Begins with Func_Id and ends protokol dependent. 
		/// Will append the parameter values in the order and with the same protokol interface address as the device supports the function.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// There are no fields, so the payload after Func_Id is empty.
			try
			{

				
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Inherited. Parses a serial bytestream of the content of its self received from an device and extracts parameter values in the order and 
		/// with the same protokol interface address as the device supports the function. Begins right after Func_Id one the interface filter and protokol parse 
		/// end with the same byte serial bytestream as was given to the ToBinaryStream()-method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			// Nothing is read. Any payload with this Id is accepted as a full parse.
			try
			{

				

				Parsed = Brimeto.Types.ParsedStatus.Full;
				
			}
			catch (System.Exception Ex_Gen)
			{
				Parsed = Brimeto.Types.ParsedStatus.ParseError;
				throw;
			}
			
		}
		#endregion
	}

    #endregion

    #region Requests

    /// <summary>
    /// This request has no arguments. The reply's channel list doubles as the set of supported
    /// trace channels.
    /// </summary>
    [Brimeto.Types.Request]
	[Description("This request makes a device to send all its trace setting.\nThe response will be an array of the type TraceChannelSetting, there every element show settings for TraceMask and\nTraceStream for every trace channel.\nThe request also works as an answer to the question: Which trace channels does this device support?")]
	public class ReadTraceSettings_Request : Brimeto.Types.Devices.DeviceRequest<ReadTraceSettings_Request>
	{

		#region variables

		public const byte Id = 220;

		#endregion

		#region DeviceRequest Members
		/// <summary>
		/// The constructor.
		/// </summary>
		public ReadTraceSettings_Request()
		{
			 
		}
		
		/// <summary>
		/// Is this an internal request or visible for the user.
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
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		/// <summary>
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "ReadTraceSettings";
			}
		}
		/// <summary>
		/// An identifer that's used with other parameters to define the whole function. It therefor must have the same value as all the other requests/commands/events with the same protokol interface address.
		///  A request/response only support one protokol interface at a time if this is decided with this value for the request. There is no way to set/clear extra flags in this value!!!
		/// Remember 127 is reserved for future use on both requests/responsew and commands/events! Zero is reserved for a special case also!
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// A default timeout a request should wait for the response.
		/// </summary>
		[Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)2;
			}
		}

		/// <summary>
		/// Inherited. Constructs a serial bytestream of the content of its self to be sent to an device. Begins with Func_Id and ends protokol dependent. 
		/// Will append the parameter values in the order and with the same protokol interface address as the device supports the function.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// Nothing follows Func_Id for this request.
			try
			{

				
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Inherited. Parses a serial bytestream of the content of its self received from an device and extracts parameter values in the order and 
		/// with the same protokol interface address as the device supports the function. Begins right after Func_Id one the interface filter and protokol parse 
		/// end with the same byte serial bytestream as was given to the ToBinaryStream()-method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			// No bytes are consumed, and count is not used, so the parse always reports Full.
			try
			{

				

				Parsed = Brimeto.Types.ParsedStatus.Full;
				
			}
			catch (System.Exception Ex_Gen)
			{
				Parsed = Brimeto.Types.ParsedStatus.ParseError;
				throw;
			}
			
		}
		#endregion
	}

    #endregion

    #region Responses

    /// <summary>
    /// The reply to ReadTraceSettings. It holds one TraceChannelSetting per channel, so the list
    /// length also tells which channels exist.
    /// </summary>
    [Brimeto.Types.Response]
	[Description("This request makes a device to send all its trace setting.\nThe response will be an array of the type TraceChannelSetting, there every element show settings for TraceMask and\nTraceStream for every trace channel.\nThe request also works as an answer to the question: Which trace channels does this device support?")]
	public class ReadTraceSettings_Response : Brimeto.Types.Devices.DeviceResponse<ReadTraceSettings_Response>
	{

		#region variables

		public const byte Id = 220;

		TArray<TraceChannelSetting> traceChannelSettingList;

		#endregion
		#region fields 
		/// <summary>
		/// An array of the type TraceChannelSetting, there every element show settings for TraceMask and
		/// TraceStream for every trace channel.
		/// </summary>
		[Description("An array of the type TraceChannelSetting, there every element show settings for TraceMask and\nTraceStream for every trace channel.")]
		public TraceChannelSetting[] TraceChannelSettingList
		{
			get
			{
				return (TraceChannelSetting[])this.traceChannelSettingList;
			}
			set
			{
				this.traceChannelSettingList = (TArray<TraceChannelSetting>)value;
			}
		}

		#endregion

		#region DeviceResponse Members

		/// <summary>
		/// The constructor.
		/// </summary>
		public ReadTraceSettings_Response()
		{
			 
			// An empty list by default. A device that supports no channels is represented by this
			// empty list.
			this.traceChannelSettingList = new TArray<TraceChannelSetting>();
		}
		
		/// <summary>
		///  A up and down typed constructor. Must take all in value members an their sub trees as paremeters.
		/// </summary>
		public ReadTraceSettings_Response(TArray<TraceChannelSetting> traceChannelSettingList)
		{
			 
			this.traceChannelSettingList = traceChannelSettingList;
		}
		
		/// <summary>
		/// Is this an internal request or visible for the user.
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
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		/// <summary>
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "ReadTraceSettings";
			}
		}
		/// <summary>
		/// An identifer that's used with other parameters to define the whole function. It therefor must have the same value as all the other requests/commands/events with the same protokol interface address.
		///  A request/response only support one protokol interface at a time if this is decided with this value for the request. There is no way to set/clear extra flags in this value!!!
		/// Remember 127 is reserved for future use on both requests/responsew and commands/events! Zero is reserved for a special case also!
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// A default timeout a request should wait for the response.
		/// </summary>
		[Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)2;
			}
		}

		/// <summary>
		/// Inherited. Constructs a serial bytestream of the content of its self to be sent to an device. Begins with Func_Id and ends protokol dependent. 
		/// Will append the parameter values in the order and with the same protokol interface address as the device supports the function.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				// The whole payload is the list. Its element count and framing come from TArray.
				traceChannelSettingList.ToBinaryStream(writer); 
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Inherited. Parses a serial bytestream of the content of its self received from an device and extracts parameter values in the order and 
		/// with the same protokol interface address as the device supports the function. Begins right after Func_Id one the interface filter and protokol parse 
		/// end with the same byte serial bytestream as was given to the ToBinaryStream()-method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// The list is unpacked into a local first, so a failed read leaves the earlier
				// settings list untouched.
				TArray<TraceChannelSetting> traceChannelSettingListTmp;

				Globals.UnPack(reader, out traceChannelSettingListTmp);

				this.traceChannelSettingList = traceChannelSettingListTmp;
				

				Parsed = Brimeto.Types.ParsedStatus.Full;
				
			}
			catch (System.Exception Ex_Gen)
			{
				Parsed = Brimeto.Types.ParsedStatus.ParseError;
				throw;
			}
			
		}
		#endregion
	}
	#endregion
	#region Requests

    /// <summary>
    /// Asks which mask bits one trace channel supports. The single channel argument is a TU16.
    /// </summary>
    [Brimeto.Types.Request]
	[Description("This request takes a TraceChannel as input argument.\nThe response will be a list with descriptions for those bits the device supports in the trace mask for given trace channel.\nIf the given trace channel isn't supported by the device the response will be,\nRequestStatus:ProtocolError and StatusCode:ParameterNotSupported.")]
	public class TraceMaskBitInformation_Request : Brimeto.Types.Devices.DeviceRequest<TraceMaskBitInformation_Request>
	{

		#region variables

		public const byte Id = 237;

		TU16 traceChannel;

		#endregion
		#region fields 
		/// <summary>
		/// Bit information will be sent for the trace mask in the trace channel given here.
		/// </summary>
		[Description("Bit information will be sent for the trace mask in the trace channel given here.")]
		public TU16 TraceChannel
		{
			get
			{
				return this.traceChannel;
			}
			set
			{
				this.traceChannel = value;
			}
		}

		#endregion

		#region DeviceRequest Members

		/// <summary>
		/// The constructor.
		/// </summary>
		public TraceMaskBitInformation_Request()
		{
			 
			// A fresh TU16 by default, so ToBinaryStream always has a channel value to write.
			this.traceChannel = new TU16();
		}
		
		/// <summary>
		///  A up and down typed constructor. Must take all in value members an their sub trees as paremeters.
		/// </summary>
		public TraceMaskBitInformation_Request(TU16 traceChannel)
		{
			 
			this.traceChannel = traceChannel;
		}
		
		/// <summary>
		/// Is this an internal request or visible for the user.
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
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		/// <summary>
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "TraceMaskBitInformation";
			}
		}
		/// <summary>
		/// An identifer that's used with other parameters to define the whole function. It therefor must have the same value as all the other requests/commands/events with the same protokol interface address.
		///  A request/response only support one protokol interface at a time if this is decided with this value for the request. There is no way to set/clear extra flags in this value!!!
		/// Remember 127 is reserved for future use on both requests/responsew and commands/events! Zero is reserved for a special case also!
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// A default timeout a request should wait for the response.
		/// </summary>
		[Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)2;
			}
		}

		/// <summary>
		/// Inherited. Constructs a serial bytestream of the content of its self to be sent to an device. Begins with Func_Id and ends protokol dependent. 
		/// Will append the parameter values in the order and with the same protokol interface address as the device supports the function.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// The channel is the entire payload and is written through its DeviceValueType form.
			// ParseBinaryStream reads back exactly this one value.
			try
			{
                ((Brimeto.Types.Devices.DeviceValueType)this.traceChannel).ToBinaryStream(writer); 
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Inherited. Parses a serial bytestream of the content of its self received from an device and extracts parameter values in the order and 
		/// with the same protokol interface address as the device supports the function. Begins right after Func_Id one the interface filter and protokol parse 
		/// end with the same byte serial bytestream as was given to the ToBinaryStream()-method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// The channel is read into a local and stored only on success, keeping the old
				// channel if the unpack throws.
				TU16 traceChannelTmp;

				Globals.UnPack(reader, out traceChannelTmp);

				this.traceChannel = traceChannelTmp;
				

				Parsed = Brimeto.Types.ParsedStatus.Full;
				
			}
			catch (System.Exception Ex_Gen)
			{
				Parsed = Brimeto.Types.ParsedStatus.ParseError;
				throw;
			}
			
		}
		#endregion
	}

    #endregion

    #region Responses

    /// <summary>
    /// The response lists descriptions only for mask bits the device supports. An unsupported
    /// channel is reported through request status rather than through this list.
    /// </summary>
    [Brimeto.Types.Response]
	[Description("This request takes a TraceChannel as input argument.\nThe response will be a list with descriptions for those bits the device supports in the trace mask for given trace channel.\nIf the given trace channel isn't supported by the device the response will be,\nRequestStatus:ProtocolError and StatusCode:ParameterNotSupported.")]
    public class TraceMaskBitInformation_Response : Brimeto.Types.Devices.DeviceResponse<TraceMaskBitInformation_Response>
	{

		#region variables

		public const byte Id = 237;

		/// <summary>
		/// Any bit missing from this list is unsupported by the device, so an empty list means no
		/// usable mask bits for the channel.
		/// </summary>
		TArray<TraceBitInformation> bitDescriptionList;

		#endregion
		#region fields 
		/// <summary>
		/// An array of descriptions for bits in a trace mask.
		/// Bits not included in the list are not supported/used by the FI.
		/// </summary>
		[Description("An array of descriptions for bits in a trace mask.\nBits not included in the list are not supported/used by the FI.")]
		public TraceBitInformation[] BitDescriptionList
		{
			get
			{
				return (TraceBitInformation[])this.bitDescriptionList;
			}
			set
			{
				this.bitDescriptionList = (TArray<TraceBitInformation>)value;
			}
		}

		#endregion

		#region DeviceResponse Members

		/// <summary>
		/// The constructor.
		/// </summary>
		public TraceMaskBitInformation_Response()
		{
			 
			// An empty list by default, so a new response serialises without a missing field.
			this.bitDescriptionList = new TArray<TraceBitInformation>();
		}
		
		/// <summary>
		///  A up and down typed constructor. Must take all in value members an their sub trees as paremeters.
		/// </summary>
		public TraceMaskBitInformation_Response(TArray<TraceBitInformation> bitDescriptionList)
		{
			 
			this.bitDescriptionList = bitDescriptionList;
		}
		
		/// <summary>
		/// Is this an internal request or visible for the user.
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
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		/// <summary>
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "TraceMaskBitInformation";
			}
		}
		/// <summary>
		/// An identifer that's used with other parameters to define the whole function. It therefor must have the same value as all the other requests/commands/events with the same protokol interface address.
		///  A request/response only support one protokol interface at a time if this is decided with this value for the request. There is no way to set/clear extra flags in this value!!!
		/// Remember 127 is reserved for future use on both requests/responsew and commands/events! Zero is reserved for a special case also!
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// A default timeout a request should wait for the response.
		/// </summary>
		[Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)2;
			}
		}

		/// <summary>
		/// Inherited. Constructs a serial bytestream of the content of its self to be sent to an device. Begins with Func_Id and ends protokol dependent. 
		/// Will append the parameter values in the order and with the same protokol interface address as the device supports the function.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				bitDescriptionList.ToBinaryStream(writer); 
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Inherited. Parses a serial bytestream of the content of its self received from an device and extracts parameter values in the order and 
		/// with the same protokol interface address as the device supports the function. Begins right after Func_Id one the interface filter and protokol parse 
		/// end with the same byte serial bytestream as was given to the ToBinaryStream()-method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// The list is unpacked into a local and assigned only after the read succeeds.
				TArray<TraceBitInformation> bitDescriptionListTmp;

				Globals.UnPack(reader, out bitDescriptionListTmp);

				this.bitDescriptionList = bitDescriptionListTmp;
				

				Parsed = Brimeto.Types.ParsedStatus.Full;
				
			}
			catch (System.Exception Ex_Gen)
			{
				Parsed = Brimeto.Types.ParsedStatus.ParseError;
				throw;
			}
			
		}
		#endregion
	}
	#endregion
	#region Requests

    /// <summary>
    /// Fetches stored trace events in index windows, optionally filtered by trace code windows. It
    /// is paired with SendLocallyStoredTrace_Response through Id 218.
    /// </summary>
    [Brimeto.Types.Request]
	[Description("Make a FI Device send all locally stored trace events.")]
	public class SendLocallyStoredTrace_Request : Brimeto.Types.Devices.DeviceRequest<SendLocallyStoredTrace_Request>
	{

		#region variables

		public const byte Id = 218;

		TU32 startIndex;
		TU32 stopIndex;
		TArray<TraceCodeWindow> traceCodeFilterList;

		#endregion
		#region fields 
		/// <summary>
		/// A client use the "StartIndex" and "StopIndex" to limit how many trace events the device shall send in one burst (flow control).
		/// A device defines stored trace events in chronologically order starting with index "zero" and counting upwards.
		/// E.g. if a client want trace events to be sent in bursts of 10 and the device has 100 trace events stored the client has to send
		/// this request ten times and with start/stop index set as: (0 - 9), (10 - 19), (20 - 29)... to get all trace event sent.
		/// If the argument "TraceCodeFilterList" is used to filter out trace events with certain trace codes, the index values goes for
		/// trace events covered by the filter.
		/// E.g. If a device has 100 saved trace events, but only 10 trace event coverd by a given "TraceCodeFilterList", one request
		/// with StartIndex = 0 and StopIndex = 9 will make the device to send all wanted trace events.
		/// </summary>
		[Description("A client use the \"StartIndex\" and \"StopIndex\" to limit how many trace events the device shall send in one burst (flow control).\nA device defines stored trace events in chronologically order starting with index \"zero\" and counting upwards.\nE.g. if a client want trace events to be sent in bursts of 10 and the device has 100 trace events stored the client has to send\nthis request ten times and with start/stop index set as: (0 - 9), (10 - 19), (20 - 29)... to get all trace event sent.\nIf the argument \"TraceCodeFilterList\" is used to filter out trace events with certain trace codes, the index values goes for\ntrace events covered by the filter.\nE.g. If a device has 100 saved trace events, but only 10 trace event coverd by a given \"TraceCodeFilterList\", one request\nwith StartIndex = 0 and StopIndex = 9 will make the device to send all wanted trace events.")]
		public TU32 StartIndex
		{
			get
			{
				return this.startIndex;
			}
			set
			{
				this.startIndex = value;
			}
		}
		/// <summary>
		/// A client use the "StartIndex" and "StopIndex" to limit how many trace events the device shall send in one burst (flow control).
		/// A device defines stored trace events in chronologically order starting with index "zero" and counting upwards.
		/// E.g. if a client want trace events to be sent in bursts of 10 and the device has 100 trace events stored the client has to send
		/// this request ten times and with start/stop index set as: (0 - 9), (10 - 19), (20 - 29)... to get all trace event sent.
		/// If the argument "TraceCodeFilterList" is used to filter out trace events with certain trace codes, the index values goes for
		/// trace events covered by the filter.
		/// E.g. If a device has 100 saved trace events, but only 10 trace event coverd by a given "TraceCodeFilterList", one request
		/// with StartIndex = 0 and StopIndex = 9 will make the device to send all wanted trace events.
		/// </summary>
		[Description("A client use the \"StartIndex\" and \"StopIndex\" to limit how many trace events the device shall send in one burst (flow control).\nA device defines stored trace events in chronologically order starting with index \"zero\" and counting upwards.\nE.g. if a client want trace events to be sent in bursts of 10 and the device has 100 trace events stored the client has to send\nthis request ten times and with start/stop index set as: (0 - 9), (10 - 19), (20 - 29)... to get all trace event sent.\nIf the argument \"TraceCodeFilterList\" is used to filter out trace events with certain trace codes, the index values goes for\ntrace events covered by the filter.\nE.g. If a device has 100 saved trace events, but only 10 trace event coverd by a given \"TraceCodeFilterList\", one request\nwith StartIndex = 0 and StopIndex = 9 will make the device to send all wanted trace events.")]
		public TU32 StopIndex
		{
			get
			{
				return this.stopIndex;
			}
			set
			{
				this.stopIndex = value;
			}
		}
		/// <summary>
		/// Every trace event is marked with a code called "TraceCode" in its header.
		/// When requesting locally stored trace events you may filter out certain trace events with certain "TraceCodes".
		/// This is done by setting up one or several windows with "TraceCodes" in this array.
		/// E.g.:
		/// {LowestCode=4, HighestCode=4} Only send trace event with "TraceCode" equal 4.
		/// 
		/// {LowestCode=0, HighestCode=20},
		/// {LowestCode=30, HighestCode=35}  Only send trace event with "TraceCode" in the ranges of 0-20 and 30-35.
		/// </summary>
		[Description("Every trace event is marked with a code called \"TraceCode\" in its header.\nWhen requesting locally stored trace events you may filter out certain trace events with certain \"TraceCodes\".\nThis is done by setting up one or several windows with \"TraceCodes\" in this array.\nE.g.:\n{LowestCode=4, HighestCode=4} Only send trace event with \"TraceCode\" equal 4.\n\n{LowestCode=0, HighestCode=20},\n{LowestCode=30, HighestCode=35}  Only send trace event with \"TraceCode\" in the ranges of 0-20 and 30-35.")]
		public TraceCodeWindow[] TraceCodeFilterList
		{
			get
			{
				return (TraceCodeWindow[])this.traceCodeFilterList;
			}
			set
			{
				this.traceCodeFilterList = (TArray<TraceCodeWindow>)value;
			}
		}

		#endregion

		#region DeviceRequest Members

		/// <summary>
		/// The constructor.
		/// </summary>
		public SendLocallyStoredTrace_Request()
		{
			 
			// The constructor starts with fresh TU32 values and an empty filter array, so
			// ToBinaryStream on a new request has something to write for every field.
			this.startIndex = new TU32();
			this.stopIndex = new TU32();
			this.traceCodeFilterList = new TArray<TraceCodeWindow>();
		}
		
		/// <summary>
		///  A up and down typed constructor. Must take all in value members an their sub trees as paremeters.
		/// </summary>
		public SendLocallyStoredTrace_Request(TU32 startIndex, TU32 stopIndex, TArray<TraceCodeWindow> traceCodeFilterList)
		{
			 
			this.startIndex = startIndex;
			this.stopIndex = stopIndex;
			this.traceCodeFilterList = traceCodeFilterList;
		}
		
		/// <summary>
		/// Is this an internal request or visible for the user.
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
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		/// <summary>
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "SendLocallyStoredTrace";
			}
		}
		/// <summary>
		/// An identifer that's used with other parameters to define the whole function. It therefor must have the same value as all the other requests/commands/events with the same protokol interface address.
		///  A request/response only support one protokol interface at a time if this is decided with this value for the request. There is no way to set/clear extra flags in this value!!!
		/// Remember 127 is reserved for future use on both requests/responsew and commands/events! Zero is reserved for a special case also!
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// A default timeout a request should wait for the response.
		/// </summary>
		[Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)100;
			}
		}

		/// <summary>
		/// Inherited. Constructs a serial bytestream of the content of its self to be sent to an device. Begins with Func_Id and ends protokol dependent. 
		/// Will append the parameter values in the order and with the same protokol interface address as the device supports the function.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
                ((Brimeto.Types.Devices.DeviceValueType)this.startIndex).ToBinaryStream(writer); 
                ((Brimeto.Types.Devices.DeviceValueType)this.stopIndex).ToBinaryStream(writer); 
				traceCodeFilterList.ToBinaryStream(writer); 
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Inherited. Parses a serial bytestream of the content of its self received from an device and extracts parameter values in the order and 
		/// with the same protokol interface address as the device supports the function. Begins right after Func_Id one the interface filter and protokol parse 
		/// end with the same byte serial bytestream as was given to the ToBinaryStream()-method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			// All three values are unpacked into locals before any field is assigned. If a read
			// throws part way, the request keeps its previous start, stop and filter values
			// instead of a mix of old and new.
			try
			{
				TU32 startIndexTmp;
				TU32 stopIndexTmp;
				TArray<TraceCodeWindow> traceCodeFilterListTmp;

				// The read order must stay start, stop, filter so it mirrors ToBinaryStream.
				Globals.UnPack(reader, out startIndexTmp);
				Globals.UnPack(reader, out stopIndexTmp);
				Globals.UnPack(reader, out traceCodeFilterListTmp);

				this.startIndex = startIndexTmp;
				this.stopIndex = stopIndexTmp;
				this.traceCodeFilterList = traceCodeFilterListTmp;
				

				// Full is set only after every field has been read and stored, so a caller that
				// sees Full knows the whole payload was consumed.
				Parsed = Brimeto.Types.ParsedStatus.Full;
				
			}
			catch (System.Exception Ex_Gen)
			{
				// On failure the status is marked ParseError and the exception is rethrown
				// unchanged, so the caller both sees the status and still has to handle the error.
				Parsed = Brimeto.Types.ParsedStatus.ParseError;
				throw;
			}
			
		}
		#endregion
	}
	#endregion

	#region Responses

    /// <summary>
    /// This response carries how many stored events match the request. It uses the same Id, 218, as
    /// the request.
    /// </summary>
    [Brimeto.Types.Response]
	[Description("Make a FI Device send all locally stored trace events.")]
	public class SendLocallyStoredTrace_Response : Brimeto.Types.Devices.DeviceResponse<SendLocallyStoredTrace_Response>
	{

		#region variables

		public const byte Id = 218;

		TU32 numberOfTraceEvents;

		#endregion
		#region fields 
		/// <summary>
		/// A device shall always responde with how many trace events are locally stored when requested to send any.
		/// The client use this information to check how many events are expected to be sent from the device.
		/// If the client (application) use the "TraceCodeFilterList" argument to filter out trace event with certain
		/// "TraceCodes" shall the response tell how many trace events with those "TraceCodes" are locally stored.
		/// </summary>
		[Description("A device shall always responde with how many trace events are locally stored when requested to send any.\nThe client use this information to check how many events are expected to be sent from the device.\nIf the client (application) use the \"TraceCodeFilterList\" argument to filter out trace event with certain\n\"TraceCodes\" shall the response tell how many trace events with those \"TraceCodes\" are locally stored.")]
		public TU32 NumberOfTraceEvents
		{
			get
			{
				return this.numberOfTraceEvents;
			}
			set
			{
				this.numberOfTraceEvents = value;
			}
		}

		#endregion

		#region DeviceResponse Members

		/// <summary>
		/// The constructor.
		/// </summary>
		public SendLocallyStoredTrace_Response()
		{
			 
			this.numberOfTraceEvents = new TU32();
		}
		
		/// <summary>
		///  A up and down typed constructor. Must take all in value members an their sub trees as paremeters.
		/// </summary>
		public SendLocallyStoredTrace_Response(TU32 numberOfTraceEvents)
		{
			 
			this.numberOfTraceEvents = numberOfTraceEvents;
		}
		
		/// <summary>
		/// Is this an internal request or visible for the user.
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
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		/// <summary>
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "SendLocallyStoredTrace";
			}
		}
		/// <summary>
		/// An identifer that's used with other parameters to define the whole function. It therefor must have the same value as all the other requests/commands/events with the same protokol interface address.
		///  A request/response only support one protokol interface at a time if this is decided with this value for the request. There is no way to set/clear extra flags in this value!!!
		/// Remember 127 is reserved for future use on both requests/responsew and commands/events! Zero is reserved for a special case also!
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// A default timeout a request should wait for the response.
		/// </summary>
		[Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)100;
			}
		}

		/// <summary>
		/// Inherited. Constructs a serial bytestream of the content of its self to be sent to an device. Begins with Func_Id and ends protokol dependent. 
		/// Will append the parameter values in the order and with the same protokol interface address as the device supports the function.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// Only the event count is written, through its DeviceValueType form, matching the
			// single UnPack in ParseBinaryStream.
			try
			{

                ((Brimeto.Types.Devices.DeviceValueType)this.numberOfTraceEvents).ToBinaryStream(writer); 
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Inherited. Parses a serial bytestream of the content of its self received from an device and extracts parameter values in the order and 
		/// with the same protokol interface address as the device supports the function. Begins right after Func_Id one the interface filter and protokol parse 
		/// end with the same byte serial bytestream as was given to the ToBinaryStream()-method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// The single count is read into a local first and stored only after the unpack
				// returns, so a failed read leaves the earlier count in place.
				TU32 numberOfTraceEventsTmp;

				Globals.UnPack(reader, out numberOfTraceEventsTmp);

				this.numberOfTraceEvents = numberOfTraceEventsTmp;
				

				Parsed = Brimeto.Types.ParsedStatus.Full;
				
			}
			catch (System.Exception Ex_Gen)
			{
				Parsed = Brimeto.Types.ParsedStatus.ParseError;
				throw;
			}
			
		}
		#endregion
	}
	#endregion
	#region Requests

    /// <summary>
    /// This request clears locally stored trace events. Its Id, 219, is shared with the matching
    /// response below.
    /// </summary>
    [Brimeto.Types.Request]
	[Description("Clear all locally stored trace events in a FI Device.")]
	public class ClearLocallyStoredTrace_Request : Brimeto.Types.Devices.DeviceRequest<ClearLocallyStoredTrace_Request>
	{

		#region variables

		public const byte Id = 219;

		#endregion

		#region DeviceRequest Members
		/// <summary>
		/// The constructor.
		/// </summary>
		public ClearLocallyStoredTrace_Request()
		{
			 
		}
		
		/// <summary>
		/// Is this an internal request or visible for the user.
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
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		/// <summary>
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "ClearLocallyStoredTrace";
			}
		}
		/// <summary>
		/// An identifer that's used with other parameters to define the whole function. It therefor must have the same value as all the other requests/commands/events with the same protokol interface address.
		///  A request/response only support one protokol interface at a time if this is decided with this value for the request. There is no way to set/clear extra flags in this value!!!
		/// Remember 127 is reserved for future use on both requests/responsew and commands/events! Zero is reserved for a special case also!
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// A default timeout a request should wait for the response.
		/// </summary>
		[Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)2;
			}
		}

		/// <summary>
		/// Inherited. Constructs a serial bytestream of the content of its self to be sent to an device. Begins with Func_Id and ends protokol dependent. 
		/// Will append the parameter values in the order and with the same protokol interface address as the device supports the function.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// The request has no payload. The try/catch only rethrows.
			try
			{

				
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Inherited. Parses a serial bytestream of the content of its self received from an device and extracts parameter values in the order and 
		/// with the same protokol interface address as the device supports the function. Begins right after Func_Id one the interface filter and protokol parse 
		/// end with the same byte serial bytestream as was given to the ToBinaryStream()-method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			// Nothing is read, and count is ignored, so any payload length ends as Full.
			try
			{

				

				Parsed = Brimeto.Types.ParsedStatus.Full;
				
			}
			catch (System.Exception Ex_Gen)
			{
				Parsed = Brimeto.Types.ParsedStatus.ParseError;
				throw;
			}
			
		}
		#endregion
	}
	#endregion

	#region Responses

    /// <summary>
    /// This response carries no fields and just confirms the clear for Id 219.
    /// </summary>
    [Brimeto.Types.Response]
	[Description("Clear all locally stored trace events in a FI Device.")]
	public class ClearLocallyStoredTrace_Response : Brimeto.Types.Devices.DeviceResponse<ClearLocallyStoredTrace_Response>
	{

		#region variables

		public const byte Id = 219;

		#endregion

		#region DeviceResponse Members

		/// <summary>
		/// The constructor.
		/// </summary>
		public ClearLocallyStoredTrace_Response()
		{
			 
		}
		
		/// <summary>
		/// Is this an internal request or visible for the user.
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
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		/// <summary>
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "ClearLocallyStoredTrace";
			}
		}
		/// <summary>
		/// An identifer that's used with other parameters to define the whole function. It therefor must have the same value as all the other requests/commands/events with the same protokol interface address.
		///  A request/response only support one protokol interface at a time if this is decided with this value for the request. There is no way to set/clear extra flags in this value!!!
		/// Remember 127 is reserved for future use on both requests/responsew and commands/events! Zero is reserved for a special case also!
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// A default timeout a request should wait for the response.
		/// </summary>
		[Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)2;
			}
		}

		/// <summary>
		/// Inherited. Constructs a serial bytestream of the content of its self to be sent to an device. Begins with Func_Id and ends protokol dependent. 
		/// Will append the parameter values in the order and with the same protokol interface address as the device supports the function.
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
		/// Inherited. Parses a serial bytestream of the content of its self received from an device and extracts parameter values in the order and 
		/// with the same protokol interface address as the device supports the function. Begins right after Func_Id one the interface filter and protokol parse 
		/// end with the same byte serial bytestream as was given to the ToBinaryStream()-method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

				

				Parsed = Brimeto.Types.ParsedStatus.Full;
				
			}
			catch (System.Exception Ex_Gen)
			{
				Parsed = Brimeto.Types.ParsedStatus.ParseError;
				throw;
			}
			
		}
		#endregion
	}
	#endregion
	#region Requests

    /// <summary>
    /// This request stores mask settings per trace channel. It covers only the mask, not where
    /// events are streamed, and the description says it also changes the active settings
    /// immediately.
    /// </summary>
    [Brimeto.Types.Request]
	[Description("Store trace mask settings for some, or all, trace channels in static memory.\nThe device will then use these stored settings direct, or as soon as possible, after a boot.\nThis request will not only has effect on trace start settings, but also direct effect on active \ntrace settings.\nThe trace settings are only for the mask in given trace channels, not the stream (send event or store locally).\nThis is because after a boot there is no settings in the Supervisor for where to send the trace events.\nAs soon as a client has registerd to the Supervsior it can redirect the trace events it wants.")]
	public class StoreTraceStartSettings_Request : Brimeto.Types.Devices.DeviceRequest<StoreTraceStartSettings_Request>
	{

		#region variables

		/// <summary>
		/// This Id, 221, is also used by StoreTraceStartSettings_Response. The two classes form one
		/// request/response pair.
		/// </summary>
		public const byte Id = 221;

		TArray<TraceStoreStartSetting> maskSetting;

		#endregion
		#region fields 
		/// <summary>
		/// An array with mask settings for given trace channels.
		/// </summary>
		[Description("An array with mask settings for given trace channels.")]
		public TraceStoreStartSetting[] MaskSetting
		{
			get
			{
				return (TraceStoreStartSetting[])this.maskSetting;
			}
			set
			{
				this.maskSetting = (TArray<TraceStoreStartSetting>)value;
			}
		}

		#endregion

		#region DeviceRequest Members

		/// <summary>
		/// The constructor.
		/// </summary>
		public StoreTraceStartSettings_Request()
		{
			 
			// An empty array by default, so serialising a new request writes an empty settings
			// list rather than failing on a missing field.
			this.maskSetting = new TArray<TraceStoreStartSetting>();
		}
		
		/// <summary>
		///  A up and down typed constructor. Must take all in value members an their sub trees as paremeters.
		/// </summary>
		public StoreTraceStartSettings_Request(TArray<TraceStoreStartSetting> maskSetting)
		{
			 
			this.maskSetting = maskSetting;
		}
		
		/// <summary>
		/// Is this an internal request or visible for the user.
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
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		/// <summary>
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StoreTraceStartSettings";
			}
		}
		/// <summary>
		/// An identifer that's used with other parameters to define the whole function. It therefor must have the same value as all the other requests/commands/events with the same protokol interface address.
		///  A request/response only support one protokol interface at a time if this is decided with this value for the request. There is no way to set/clear extra flags in this value!!!
		/// Remember 127 is reserved for future use on both requests/responsew and commands/events! Zero is reserved for a special case also!
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// A default timeout a request should wait for the response.
		/// </summary>
		[Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)2;
			}
		}

		/// <summary>
		/// Inherited. Constructs a serial bytestream of the content of its self to be sent to an device. Begins with Func_Id and ends protokol dependent. 
		/// Will append the parameter values in the order and with the same protokol interface address as the device supports the function.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// Only the settings list makes up the payload. Its framing is produced by TArray
			// itself.
			try
			{

				maskSetting.ToBinaryStream(writer); 
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Inherited. Parses a serial bytestream of the content of its self received from an device and extracts parameter values in the order and 
		/// with the same protokol interface address as the device supports the function. Begins right after Func_Id one the interface filter and protokol parse 
		/// end with the same byte serial bytestream as was given to the ToBinaryStream()-method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// The list is unpacked into a local and assigned only on success, leaving the
				// previous list in place if the read throws.
				TArray<TraceStoreStartSetting> maskSettingTmp;

				Globals.UnPack(reader, out maskSettingTmp);

				this.maskSetting = maskSettingTmp;
				

				Parsed = Brimeto.Types.ParsedStatus.Full;
				
			}
			catch (System.Exception Ex_Gen)
			{
				Parsed = Brimeto.Types.ParsedStatus.ParseError;
				throw;
			}
			
		}
		#endregion
	}
	#endregion

	#region Responses

    [Brimeto.Types.Response]
	[Description("Store trace mask settings for some, or all, trace channels in static memory.\nThe device will then use these stored settings direct, or as soon as possible, after a boot.\nThis request will not only has effect on trace start settings, but also direct effect on active \ntrace settings.\nThe trace settings are only for the mask in given trace channels, not the stream (send event or store locally).\nThis is because after a boot there is no settings in the Supervisor for where to send the trace events.\nAs soon as a client has registerd to the Supervsior it can redirect the trace events it wants.")]
	public class StoreTraceStartSettings_Response : Brimeto.Types.Devices.DeviceResponse<StoreTraceStartSettings_Response>
	{

		#region variables

		/// <summary>
		/// This response carries no payload. Both serialising methods handle nothing beyond the
		/// status.
		/// </summary>
		public const byte Id = 221;

		#endregion

		#region DeviceResponse Members

		/// <summary>
		/// The constructor.
		/// </summary>
		public StoreTraceStartSettings_Response()
		{
			 
		}
		
		/// <summary>
		/// Is this an internal request or visible for the user.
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
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		/// <summary>
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StoreTraceStartSettings";
			}
		}
		/// <summary>
		/// An identifer that's used with other parameters to define the whole function. It therefor must have the same value as all the other requests/commands/events with the same protokol interface address.
		///  A request/response only support one protokol interface at a time if this is decided with this value for the request. There is no way to set/clear extra flags in this value!!!
		/// Remember 127 is reserved for future use on both requests/responsew and commands/events! Zero is reserved for a special case also!
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// A default timeout a request should wait for the response.
		/// </summary>
		[Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)2;
			}
		}

		/// <summary>
		/// Inherited. Constructs a serial bytestream of the content of its self to be sent to an device. Begins with Func_Id and ends protokol dependent. 
		/// Will append the parameter values in the order and with the same protokol interface address as the device supports the function.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// This response has no fields, so nothing is written.
			try
			{

				
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Inherited. Parses a serial bytestream of the content of its self received from an device and extracts parameter values in the order and 
		/// with the same protokol interface address as the device supports the function. Begins right after Func_Id one the interface filter and protokol parse 
		/// end with the same byte serial bytestream as was given to the ToBinaryStream()-method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			// No bytes are consumed here, and count is not checked. An empty payload is treated as
			// a complete parse.
			try
			{

				

				Parsed = Brimeto.Types.ParsedStatus.Full;
				
			}
			catch (System.Exception Ex_Gen)
			{
				Parsed = Brimeto.Types.ParsedStatus.ParseError;
				throw;
			}
			
		}
		#endregion
	}
	#endregion
	#region Requests

	/// <summary>
	/// This request clears the stored mask settings. Its Id, 222, pairs it with
	/// ClearStoredTraceSettings_Response.
	/// </summary>
	[Description("Will clear any stored trace mask settings and make sure that no extra trace calls will be generated from start.")]
    [Brimeto.Types.Request]
	public class ClearStoredTraceSettings_Request : Brimeto.Types.Devices.DeviceRequest<ClearStoredTraceSettings_Request>
	{

		#region variables

		public const byte Id = 222;

		#endregion

		#region DeviceRequest Members
		/// <summary>
		/// The constructor.
		/// </summary>
		public ClearStoredTraceSettings_Request()
		{
			 
		}
		
		/// <summary>
		/// Is this an internal request or visible for the user.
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
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		/// <summary>
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "ClearStoredTraceSettings";
			}
		}
		/// <summary>
		/// An identifer that's used with other parameters to define the whole function. It therefor must have the same value as all the other requests/commands/events with the same protokol interface address.
		///  A request/response only support one protokol interface at a time if this is decided with this value for the request. There is no way to set/clear extra flags in this value!!!
		/// Remember 127 is reserved for future use on both requests/responsew and commands/events! Zero is reserved for a special case also!
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// A default timeout a request should wait for the response.
		/// </summary>
		[Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)2;
			}
		}

		/// <summary>
		/// Inherited. Constructs a serial bytestream of the content of its self to be sent to an device. Begins with Func_Id and ends protokol dependent. 
		/// Will append the parameter values in the order and with the same protokol interface address as the device supports the function.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// The request has no arguments, so nothing follows Func_Id on the wire.
			try
			{

				
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Inherited. Parses a serial bytestream of the content of its self received from an device and extracts parameter values in the order and 
		/// with the same protokol interface address as the device supports the function. Begins right after Func_Id one the interface filter and protokol parse 
		/// end with the same byte serial bytestream as was given to the ToBinaryStream()-method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			// With no fields to read, the parse always ends as Full unless setting Parsed itself
			// throws.
			try
			{

				

				Parsed = Brimeto.Types.ParsedStatus.Full;
				
			}
			catch (System.Exception Ex_Gen)
			{
				Parsed = Brimeto.Types.ParsedStatus.ParseError;
				throw;
			}
			
		}
		#endregion
	}

    #endregion

    #region Responses

    /// <summary>
    /// This is the empty acknowledgement for Id 222. It writes and reads no fields.
    /// </summary>
    [Brimeto.Types.Response]
	[Description("Will clear any stored trace mask settings and make sure that no extra trace calls will be generated from start.")]
	public class ClearStoredTraceSettings_Response : Brimeto.Types.Devices.DeviceResponse<ClearStoredTraceSettings_Response>
	{

		#region variables

		public const byte Id = 222;

		#endregion

		#region DeviceResponse Members

		/// <summary>
		/// The constructor.
		/// </summary>
		public ClearStoredTraceSettings_Response()
		{
			 
		}
		
		/// <summary>
		/// Is this an internal request or visible for the user.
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
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		/// <summary>
		/// This will allways be the same for a request.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "ClearStoredTraceSettings";
			}
		}
		/// <summary>
		/// An identifer that's used with other parameters to define the whole function. It therefor must have the same value as all the other requests/commands/events with the same protokol interface address.
		///  A request/response only support one protokol interface at a time if this is decided with this value for the request. There is no way to set/clear extra flags in this value!!!
		/// Remember 127 is reserved for future use on both requests/responsew and commands/events! Zero is reserved for a special case also!
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// A default timeout a request should wait for the response.
		/// </summary>
		[Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)2;
			}
		}

		/// <summary>
		/// Inherited. Constructs a serial bytestream of the content of its self to be sent to an device. Begins with Func_Id and ends protokol dependent. 
		/// Will append the parameter values in the order and with the same protokol interface address as the device supports the function.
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
		/// Inherited. Parses a serial bytestream of the content of its self received from an device and extracts parameter values in the order and 
		/// with the same protokol interface address as the device supports the function. Begins right after Func_Id one the interface filter and protokol parse 
		/// end with the same byte serial bytestream as was given to the ToBinaryStream()-method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

				

				Parsed = Brimeto.Types.ParsedStatus.Full;
				
			}
			catch (System.Exception Ex_Gen)
			{
				Parsed = Brimeto.Types.ParsedStatus.ParseError;
				throw;
			}
			
		}
		#endregion
	}

	#endregion

    #region Requests

    /// <summary>
    /// This request sets how bounce checks are supervised. It carries a mode and the longest
    /// permitted gap between bounces.
    /// </summary>
    [Brimeto.Types.Request]
    public class SetClientBounceMode_Request : Brimeto.Types.Devices.DeviceRequest<SetClientBounceMode_Request>
    {

        #region variables

        /// <summary>
        /// This Id is shared by nothing else in this file. Every other function here lies in the
        /// range 217-237.
        /// </summary>
        public const byte Id = 1;

        BounceMode mode;
        TU32 timeOut;

        #endregion
        #region fields
        /// <summary>
        /// Continous mode: Each bounce is timersupervised on both server and client side.
        /// If client doesn' recieve bounce withihin timeout time an event indicating this will 
        /// be sent from the client.
        /// 
        /// Single  mode: Each bounce is timersupervised only on server side. If a bounce 
        /// times out, the failing side must be deduced by tracing the traffic
        /// </summary>
        [Description("Continous mode: Each bounce is timersupervised on both server and client side.\nIf client doesn' recieve bounce withihin timeout time an event indicating this will \nbe sent from the client.\n\nSingle  mode: Each bounce is timersupervised only on server side. If a bounce \ntimes out, the failing side must be deduced by tracing the traffic")]
        public Brimeto.Core.DeviceCommon.BounceMode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }
        /// <summary>
        /// The longest permitted time between two bounce.
        /// </summary>
        [Description("The longest permitted time between two bounce.")]
        public TU32 TimeOut
        {
            get
            {
                return this.timeOut;
            }
            set
            {
                this.timeOut = value;
            }
        }

        #endregion

        #region DeviceRequest Members

        /// <summary>
        /// The constructor.
        /// </summary>
        public SetClientBounceMode_Request()
        {

            this.mode = BounceMode.Continuous;
            this.timeOut = new TU32();
        }

        /// <summary>
        ///  A up and down typed constructor. Must take all in value members an their sub trees as paremeters.
        /// </summary>
        public SetClientBounceMode_Request(BounceMode mode, TU32 timeOut)
        {

            this.mode = mode;
            this.timeOut = timeOut;
        }

        /// <summary>
        /// Is this an internal request or visible for the user.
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
        /// This will allways be the same for a request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        /// <summary>
        /// This will allways be the same for a request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "SetClientBounceMode";
            }
        }
        /// <summary>
        /// An identifer that's used with other parameters to define the whole function. It therefor must have the same value as all the other requests/commands/events with the same protokol interface address.
        ///  A request/response only support one protokol interface at a time if this is decided with this value for the request. There is no way to set/clear extra flags in this value!!!
        /// Remember 127 is reserved for future use on both requests/responsew and commands/events! Zero is reserved for a special case also!
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // Interface 2 is used by every message in this file. Per the summary above, it must
            // match all others at the same protocol interface address, and 127 and 0 are reserved.
            get
            {
                return 2;
            }
        }
        /// <summary>
        /// A default timeout a request should wait for the response.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)2;
            }
        }

        /// <summary>
        /// Inherited. Constructs a serial bytestream of the content of its self to be sent to an device. Begins with Func_Id and ends protokol dependent. 
        /// Will append the parameter values in the order and with the same protokol interface address as the device supports the function.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {

                // The same BounceMode type argument is used here and in ReadEnum, so the written
                // and read encodings refer to one enum type.
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<BounceMode>(this.mode, writer);
                ((Brimeto.Types.Devices.DeviceValueType)this.timeOut).ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Inherited. Parses a serial bytestream of the content of its self received from an device and extracts parameter values in the order and 
        /// with the same protokol interface address as the device supports the function. Begins right after Func_Id one the interface filter and protokol parse 
        /// end with the same byte serial bytestream as was given to the ToBinaryStream()-method.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            // The mode is decoded and stored before the timeout is read. The two fields are
            // therefore not updated as a single unit.
            try
            {
                BounceMode modeTmp;

                // ReadEnum is given BounceMode, matching WriteEnum in ToBinaryStream, and its
                // result is cast back to BounceMode.
                modeTmp = (BounceMode)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<BounceMode>(reader);

                this.mode = modeTmp;
                TU32 timeOutTmp;

                Globals.UnPack(reader, out timeOutTmp);

                this.timeOut = timeOutTmp;


                Parsed = Brimeto.Types.ParsedStatus.Full;

            }
            catch (System.Exception Ex_Gen)
            {
                Parsed = Brimeto.Types.ParsedStatus.ParseError;
                throw;
            }

        }
        #endregion
    }
	#endregion
}
