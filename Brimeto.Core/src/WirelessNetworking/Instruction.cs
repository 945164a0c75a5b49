using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.WirelessNetworking
{
	/// <summary>
	/// Install new certificates to the server.
	/// </summary>
#pragma warning disable 612, 618
	[ResponseAttribute][ObsoleteAttribute]
#pragma warning restore 612, 618
	[Description("This request is not implemented")]
	public class InstallCertificate_Response : DeviceResponse<InstallCertificate_Response>
	{
		/// <summary>
		/// Id 3 on interface 253 identifies this response.
		/// </summary>
		public const byte Id = 3;

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public InstallCertificate_Response() {}
		#endregion

		#region DeviceValueType Members
		
		/// <summary>
		/// Internal request flag.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal{ get{return false;}}

		/// <summary>
		/// Function ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id{ get{return Id;}}
		
		/// <summary>
		/// Function Name.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name{ get{return "InstallCertificate";}}
		
		/// <summary>
		/// Optional interface ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId{ get{ return 253;}}
		
		/// <summary>
		/// Timeout in 10ms or 0 if there is no response.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{ get{ return (TU16)2;}}

		/// <summary>
		/// Stream the class members in the order they are declared.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The response has no fields, so the payload is empty.
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stream the class members from the BinaryStream in the order they are declared.
		/// </summary>
		/// <param name="reader">BinaryReader</param>
		/// <param name="count">the number of bytes in the payload</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// No fields are read, so this is always Yes.
				Parsed = ParsedStatus.Yes;
			}
			catch (Exception)
			{
				// Unreachable in practice, but it keeps the same failure pattern as the messages
				// that do read fields.
				Parsed = ParsedStatus.Failure;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Set wireless key/challenge phrase for wifi network
	/// </summary>
#pragma warning disable 612, 618
	[RequestAttribute]
#pragma warning restore 612, 618
	[Description("Set wireless key/challenge phrase for wifi network")]
#pragma warning disable 612, 618
	[ObsoleteAttribute]
#pragma warning restore 612, 618
	public class TestInfrastructureNetwork_Request : DeviceRequest<TestInfrastructureNetwork_Request>
	{
		/// <summary>
		/// Id 241 pairs this request with TestInfrastructureNetwork_Response.
		/// </summary>
		public const byte Id = 241;

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public TestInfrastructureNetwork_Request() {}
		#endregion

		#region DeviceValueType Members
		
		/// <summary>
		/// Internal request flag.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal{ get{return false;}}

		/// <summary>
		/// Function ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id{ get{return Id;}}
		
		/// <summary>
		/// Function Name.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name{ get{return "TestInfrastructureNetwork";}}
		
		/// <summary>
		/// Optional interface ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId{ get{ return 253;}}
		
		/// <summary>
		/// Timeout in 10ms or 0 if there is no response.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{ get{ return (TU16)2;}}

		/// <summary>
		/// Stream the class members in the order they are declared.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// No fields are written for this request.
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stream the class members from the BinaryStream in the order they are declared.
		/// </summary>
		/// <param name="reader">BinaryReader</param>
		/// <param name="count">the number of bytes in the payload</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Nothing is read, so this always reports Yes.
				Parsed = ParsedStatus.Yes;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failure;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Set wireless key/challenge phrase for wifi network
	/// </summary>

#pragma warning disable 612, 618
	[ResponseAttribute]
#pragma warning restore 612, 618
	[Description("Set wireless key/challenge phrase for wifi network")]
#pragma warning disable 612, 618
	[ObsoleteAttribute]
#pragma warning restore 612, 618
	public class TestInfrastructureNetwork_Response : DeviceResponse<TestInfrastructureNetwork_Response>
	{
		/// <summary>
		/// Must equal the request's Id 241 for the pair to match.
		/// </summary>
		public const byte Id = 241;

		private TU32 statusCode;
		private TStringW message;

		/// <summary>
		/// Resulting code from passing key to MCIL
		/// </summary>
		[Description("Resulting code from passing key to MCIL")]
		public TU32 StatusCode
		{
			get { return statusCode; }
			set { statusCode = value; }
		}

		/// <summary>
		/// Text message resulting from passing key to MCIL
		/// </summary>
		[Description("Text message resulting from passing key to MCIL")]
		public TStringW Message
		{
			get { return message; }
			set { message = value; }
		}

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public TestInfrastructureNetwork_Response()
		{
			// Both members start as new empty values, so the response serializes without a parse.
			statusCode = new TU32();
			message = new TStringW();
		}

		/// <summary>
		/// Constructor with each member set
		/// </summary>
		public TestInfrastructureNetwork_Response(TU32 statusCode, TStringW message)
		{
			// Stored as given, with no copy or check.
			this.statusCode = statusCode;
			this.message = message;
		}
		#endregion

		#region DeviceValueType Members
		
		/// <summary>
		/// Internal request flag.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal{ get{return false;}}

		/// <summary>
		/// Function ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id{ get{return Id;}}
		
		/// <summary>
		/// Function Name.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name{ get{return "TestInfrastructureNetwork";}}
		
		/// <summary>
		/// Optional interface ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId{ get{ return 253;}}
		
		/// <summary>
		/// Timeout in 10ms or 0 if there is no response.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{ get{ return (TU16)2;}}

		/// <summary>
		/// Stream the class members in the order they are declared.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Wire layout is the status code, then the message string. ParseBinaryStream reads
				// them in the same order.
				statusCode.ToBinaryStream(writer);
				message.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stream the class members from the BinaryStream in the order they are declared.
		/// </summary>
		/// <param name="reader">BinaryReader</param>
		/// <param name="count">the number of bytes in the payload</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Status code first, then the message, matching ToBinaryStream.
				Globals.UnPack<TU32>(reader, out statusCode);
				Globals.UnPack<TStringW>(reader, out message);
				// Set only after both fields were read.
				Parsed = ParsedStatus.Yes;
			}
			catch (Exception)
			{
				// Records the failure, then rethrows so the caller still sees the exception.
				Parsed = ParsedStatus.Failure;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Gets information used to create the Wifi network. For security reasons the value of the Key is not returned.
	/// </summary>
#pragma warning disable 612, 618
	[RequestAttribute]
#pragma warning restore 612, 618
	[Description("Gets information used to create the Wifi network. For security reasons the value of the Key is not returned.")]
	public class GetNetworkInfo_Request : DeviceRequest<GetNetworkInfo_Request>
	{
		/// <summary>
		/// Id 4 matches GetNetworkInfo_Response.
		/// </summary>
		public const byte Id = 4;

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public GetNetworkInfo_Request() {}
		#endregion

		#region DeviceValueType Members
		
		/// <summary>
		/// Internal request flag.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal{ get{return false;}}

		/// <summary>
		/// Function ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id{ get{return Id;}}
		
		/// <summary>
		/// Function Name.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name{ get{return "GetNetworkInfo";}}
		
		/// <summary>
		/// Optional interface ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId{ get{ return 253;}}
		
		/// <summary>
		/// Timeout in 10ms or 0 if there is no response.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{ get{ return (TU16)2;}}

		/// <summary>
		/// Stream the class members in the order they are declared.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The request has no body, so the payload stays empty.
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stream the class members from the BinaryStream in the order they are declared.
		/// </summary>
		/// <param name="reader">BinaryReader</param>
		/// <param name="count">the number of bytes in the payload</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Nothing to read, so parsing always succeeds.
				Parsed = ParsedStatus.Yes;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failure;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Gets information used to create the Wifi network. For security reasons the value of the Key is not returned.
	/// </summary>
#pragma warning disable 612, 618
	[ResponseAttribute]
#pragma warning restore 612, 618
	[Description("Gets information used to create the Wifi network. For security reasons the value of the Key is not returned.")]
	public class GetNetworkInfo_Response : DeviceResponse<GetNetworkInfo_Response>
	{
		/// <summary>
		/// Id 4 pairs this with GetNetworkInfo_Request on interface 253.
		/// </summary>
		public const byte Id = 4;

		private TStringW ssid;
		private NetworkType netType;
		private EncryptionType encryption;
		private AuthenticationMode authentication;

		/// <summary>
		/// The wireless network id to connect to or broadcast
		/// </summary>
		[Description("The wireless network id to connect to or broadcast")]
		public TStringW Ssid
		{
			get { return ssid; }
			set { ssid = value; }
		}

		/// <summary>
		/// Wireless network configuration type
		/// </summary>
		[Description("Wireless network configuration type")]
		public NetworkType NetType
		{
			get { return netType; }
			set { netType = value; }
		}

		/// <summary>
		/// Wireless encryption
		/// </summary>
		[Description("Wireless encryption")]
		public EncryptionType Encryption
		{
			get { return encryption; }
			set { encryption = value; }
		}

		/// <summary>
		/// Key or challenge phrase for WiFi network (will not be returned by get functions)
		/// </summary>
		[Description("Key or challenge phrase for WiFi network (will not be returned by get functions)")]
		public AuthenticationMode Authentication
		{
			get { return authentication; }
			set { authentication = value; }
		}

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public GetNetworkInfo_Response()
		{
			// The enums start as Invalid, so an unparsed response is distinguishable from one that
			// reported a real setting.
			ssid = new TStringW();
			netType = NetworkType.Invalid;
			encryption = EncryptionType.Invalid;
			authentication = AuthenticationMode.Invalid;
		}

		/// <summary>
		/// Constructor with each member set
		/// </summary>
		public GetNetworkInfo_Response(TStringW ssid, NetworkType netType, EncryptionType encryption, AuthenticationMode authentication)
		{
			this.ssid = ssid;
			this.netType = netType;
			this.encryption = encryption;
			this.authentication = authentication;
		}
		#endregion

		#region DeviceValueType Members
		
		/// <summary>
		/// Internal request flag.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal{ get{return false;}}

		/// <summary>
		/// Function ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id{ get{return Id;}}
		
		/// <summary>
		/// Function Name.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name{ get{return "GetNetworkInfo";}}
		
		/// <summary>
		/// Optional interface ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId{ get{ return 253;}}
		
		/// <summary>
		/// Timeout in 10ms or 0 if there is no response.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{ get{ return (TU16)2;}}

		/// <summary>
		/// Stream the class members in the order they are declared.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Wire layout is the SSID string, then three enums in the order network type,
				// encryption, authentication. No key field follows, unlike SetNetworkInfo_Request.
				ssid.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<NetworkType>(netType, writer);
				CalrivoSerializeRoot.WriteEnum<EncryptionType>(encryption, writer);
				CalrivoSerializeRoot.WriteEnum<AuthenticationMode>(authentication, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stream the class members from the BinaryStream in the order they are declared.
		/// </summary>
		/// <param name="reader">BinaryReader</param>
		/// <param name="count">the number of bytes in the payload</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Must read the fields in the same order ToBinaryStream writes them. A mismatch
				// shifts every later enum onto the wrong bytes.
				Globals.UnPack<TStringW>(reader, out ssid);
				netType = (NetworkType)CalrivoSerializeRoot.ReadEnum<NetworkType>(reader);
				encryption = (EncryptionType)CalrivoSerializeRoot.ReadEnum<EncryptionType>(reader);
				authentication = (AuthenticationMode)CalrivoSerializeRoot.ReadEnum<AuthenticationMode>(reader);
				// Reached only when all four fields were read without an exception.
				Parsed = ParsedStatus.Yes;
			}
			catch (Exception)
			{
				// The fields read before the failure keep their new values. Only the status tells
				// the caller the object is incomplete.
				Parsed = ParsedStatus.Failure;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Gets information used to create the Wifi network.
	/// </summary>
#pragma warning disable 612, 618
	[RequestAttribute]
#pragma warning restore 612, 618
	[Description("Gets information used to create the Wifi network.")]
#pragma warning disable 612, 618
	[ObsoleteAttribute]
#pragma warning restore 612, 618
	public class SetNetworkInfo_Request : DeviceRequest<SetNetworkInfo_Request>
	{
		/// <summary>
		/// Id 5 pairs this request with SetNetworkInfo_Response.
		/// </summary>
		public const byte Id = 5;

		private TStringW ssid;
		private NetworkType netType;
		private EncryptionType encryption;
		private AuthenticationMode authentication;
		private TStringW key;

		/// <summary>
		/// The wireless network id to connect to or broadcast
		/// </summary>
		[Description("The wireless network id to connect to or broadcast")]
		public TStringW Ssid
		{
			get { return ssid; }
			set { ssid = value; }
		}

		/// <summary>
		/// Wireless network configuration type
		/// </summary>
		[Description("Wireless network configuration type")]
		public NetworkType NetType
		{
			get { return netType; }
			set { netType = value; }
		}

		/// <summary>
		/// Wireless encryption
		/// </summary>
		[Description("Wireless encryption")]
		public EncryptionType Encryption
		{
			get { return encryption; }
			set { encryption = value; }
		}

		/// <summary>
		/// Wireless authentication mode
		/// </summary>
		[Description("Wireless authentication mode")]
		public AuthenticationMode Authentication
		{
			get { return authentication; }
			set { authentication = value; }
		}

		/// <summary>
		/// Key or challenge phrase for WiFi network (will not be returned by get functions)
		/// </summary>
		[Description("Key or challenge phrase for WiFi network (will not be returned by get functions)")]
		public TStringW Key
		{
			get { return key; }
			set { key = value; }
		}

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public SetNetworkInfo_Request()
		{
			// Empty strings and Invalid enums let the request serialize before any property is
			// set.
			ssid = new TStringW();
			netType = NetworkType.Invalid;
			encryption = EncryptionType.Invalid;
			authentication = AuthenticationMode.Invalid;
			key = new TStringW();
		}

		/// <summary>
		/// Constructor with each member set
		/// </summary>
		public SetNetworkInfo_Request(TStringW ssid, NetworkType netType, EncryptionType encryption, AuthenticationMode authentication, TStringW key)
		{
			// Arguments are stored as given, without validation.
			this.ssid = ssid;
			this.netType = netType;
			this.encryption = encryption;
			this.authentication = authentication;
			this.key = key;
		}
		#endregion

		#region DeviceValueType Members
		
		/// <summary>
		/// Internal request flag.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal{ get{return false;}}

		/// <summary>
		/// Function ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id{ get{return Id;}}
		
		/// <summary>
		/// Function Name.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name{ get{return "SetNetworkInfo";}}
		
		/// <summary>
		/// Optional interface ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId{ get{ return 253;}}
		
		/// <summary>
		/// Timeout in 10ms or 0 if there is no response.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{ get{ return (TU16)2;}}

		/// <summary>
		/// Stream the class members in the order they are declared.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Same first four fields as GetNetworkInfo_Response, with the key string appended
				// last. A reader that stops after the authentication enum sees the same prefix.
				ssid.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<NetworkType>(netType, writer);
				CalrivoSerializeRoot.WriteEnum<EncryptionType>(encryption, writer);
				CalrivoSerializeRoot.WriteEnum<AuthenticationMode>(authentication, writer);
				key.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stream the class members from the BinaryStream in the order they are declared.
		/// </summary>
		/// <param name="reader">BinaryReader</param>
		/// <param name="count">the number of bytes in the payload</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Order must match ToBinaryStream exactly, ending with the key.
				Globals.UnPack<TStringW>(reader, out ssid);
				netType = (NetworkType)CalrivoSerializeRoot.ReadEnum<NetworkType>(reader);
				encryption = (EncryptionType)CalrivoSerializeRoot.ReadEnum<EncryptionType>(reader);
				authentication = (AuthenticationMode)CalrivoSerializeRoot.ReadEnum<AuthenticationMode>(reader);
				Globals.UnPack<TStringW>(reader, out key);
				// Only a complete read of all five fields reaches this line.
				Parsed = ParsedStatus.Yes;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failure;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Gets information used to create the Wifi network.
	/// </summary>
#pragma warning disable 612, 618
	[ResponseAttribute][ObsoleteAttribute]
#pragma warning restore 612, 618
	[Description("Gets information used to create the Wifi network.")]
	public class SetNetworkInfo_Response : DeviceResponse<SetNetworkInfo_Response>
	{
		/// <summary>
		/// Id 5 matches SetNetworkInfo_Request.
		/// </summary>
		public const byte Id = 5;

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public SetNetworkInfo_Response() {}
		#endregion

		#region DeviceValueType Members
		
		/// <summary>
		/// Internal request flag.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal{ get{return false;}}

		/// <summary>
		/// Function ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id{ get{return Id;}}
		
		/// <summary>
		/// Function Name.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name{ get{return "SetNetworkInfo";}}
		
		/// <summary>
		/// Optional interface ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId{ get{ return 253;}}
		
		/// <summary>
		/// Timeout in 10ms or 0 if there is no response.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{ get{ return (TU16)2;}}

		/// <summary>
		/// Stream the class members in the order they are declared.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// No fields are written for this response.
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stream the class members from the BinaryStream in the order they are declared.
		/// </summary>
		/// <param name="reader">BinaryReader</param>
		/// <param name="count">the number of bytes in the payload</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// No fields are read, so this always reports Yes.
				Parsed = ParsedStatus.Yes;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failure;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Sets which channels are avaible for use when scaning and creating a network.
	/// </summary>
#pragma warning disable 612, 618
	[RequestAttribute]
#pragma warning restore 612, 618
	[Description("Sets which channels are avaible for use when scaning and creating a network.")]
	public class SetChannelRange_Request : DeviceRequest<SetChannelRange_Request>
	{
		/// <summary>
		/// Shares Id 6 with SetChannelRange_Response. A request and its response are paired by this
		/// value together with Func_InterfaceId 253, so changing one side alone breaks the pairing.
		/// </summary>
		public const byte Id = 6;

		private RadioFrequency frequency;
		private TArray<TU16> channels;
		private TU16 serverChannel;

		/// <summary>
		/// Which frequency bands are activated.
		/// </summary>
		[Description("Which frequency bands are activated.")]
		public RadioFrequency Frequency
		{
			get { return frequency; }
			set { frequency = value; }
		}

		/// <summary>
		/// Channels the wifi radio scans and uses to connect to network.
		/// </summary>
		[Description("Channels the wifi radio scans and uses to connect to network.")]
		public TU16[] Channels
		{
			// The cast converts the stored TArray to a plain array for callers. The setter
			// converts back, so the field always holds a TArray for ToBinaryStream.
			get { return (TU16[])channels; }
			set { channels = (TArray<TU16>)value; }
		}

		/// <summary>
		/// Channel that is used when instrument is used as an Access Point or is the creator in an AdHoc network.
		/// </summary>
		[Description("Channel that is used when instrument is used as an Access Point or is the creator in an AdHoc network.")]
		public TU16 ServerChannel
		{
			get { return serverChannel; }
			set { serverChannel = value; }
		}

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public SetChannelRange_Request()
		{
			// Default state is Invalid with an empty array and a default channel, so a freshly
			// built request can be serialized without any property set first.
			frequency = RadioFrequency.Invalid;
			channels = new TArray<TU16>();
			serverChannel = new TU16();
		}

		/// <summary>
		/// Constructor with each member set
		/// </summary>
		public SetChannelRange_Request(RadioFrequency frequency, TArray<TU16> channels, TU16 serverChannel)
		{
			// Arguments are stored as given, with no check and no range validation of the channels
			// or the server channel.
			this.frequency = frequency;
			this.channels = channels;
			this.serverChannel = serverChannel;
		}
		#endregion

		#region DeviceValueType Members
		
		/// <summary>
		/// Internal request flag.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal{ get{return false;}}

		/// <summary>
		/// Function ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id{ get{return Id;}}
		
		/// <summary>
		/// Function Name.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name{ get{return "SetChannelRange";}}
		
		/// <summary>
		/// Optional interface ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId{ get{ return 253;}}
		
		/// <summary>
		/// Timeout in 10ms or 0 if there is no response.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{ get{ return (TU16)2;}}

		/// <summary>
		/// Stream the class members in the order they are declared.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The field order here is the wire layout: frequency enum, then the channel array,
				// then the server channel. ParseBinaryStream reads the same three fields in the
				// same order, so a reorder or insertion must be made in both methods or every
				// later field is read from the wrong bytes.
				CalrivoSerializeRoot.WriteEnum<RadioFrequency>(frequency, writer);
				channels.ToBinaryStream(writer);
				serverChannel.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stream the class members from the BinaryStream in the order they are declared.
		/// </summary>
		/// <param name="reader">BinaryReader</param>
		/// <param name="count">the number of bytes in the payload</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Must mirror ToBinaryStream. ReadEnum returns a value that is cast back to
				// RadioFrequency here, so the enum written by WriteEnum must use the same width as
				// the one read.
				frequency = (RadioFrequency)CalrivoSerializeRoot.ReadEnum<RadioFrequency>(reader);
				Globals.UnPack<TArray<TU16>>(reader, out channels);
				Globals.UnPack<TU16>(reader, out serverChannel);
				// Set only after every field has been read. If a read throws part way, the status
				// is never Yes, and the fields already assigned keep the values they got before
				// the failure.
				Parsed = ParsedStatus.Yes;
			}
			catch (Exception)
			{
				// Marks the message as failed before rethrowing. The bare throw keeps the original
				// stack trace for the caller.
				Parsed = ParsedStatus.Failure;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Sets which channels are avaible for use when scaning and creating a network.
	/// </summary>
#pragma warning disable 612, 618
	[ResponseAttribute]
#pragma warning restore 612, 618
	[Description("Sets which channels are avaible for use when scaning and creating a network.")]
	public class SetChannelRange_Response : DeviceResponse<SetChannelRange_Response>
	{
		/// <summary>
		/// Id 6 matches SetChannelRange_Request.
		/// </summary>
		public const byte Id = 6;

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public SetChannelRange_Response() {}
		#endregion

		#region DeviceValueType Members
		
		/// <summary>
		/// Internal request flag.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal{ get{return false;}}

		/// <summary>
		/// Function ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id{ get{return Id;}}
		
		/// <summary>
		/// Function Name.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name{ get{return "SetChannelRange";}}
		
		/// <summary>
		/// Optional interface ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId{ get{ return 253;}}
		
		/// <summary>
		/// Timeout in 10ms or 0 if there is no response.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{ get{ return (TU16)2;}}

		/// <summary>
		/// Stream the class members in the order they are declared.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The response has no fields, so nothing is written.
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stream the class members from the BinaryStream in the order they are declared.
		/// </summary>
		/// <param name="reader">BinaryReader</param>
		/// <param name="count">the number of bytes in the payload</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// With no fields, any payload is accepted as parsed.
				Parsed = ParsedStatus.Yes;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failure;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Gets which channels are set as avaible for use when scaning and creating a network.
	/// </summary>
#pragma warning disable 612, 618
	[RequestAttribute]
#pragma warning restore 612, 618
	[Description("Gets which channels are set as avaible for use when scaning and creating a network.")]
	public class GetChannelRange_Request : DeviceRequest<GetChannelRange_Request>
	{
		/// <summary>
		/// Id 7 is shared with GetChannelRange_Response.
		/// </summary>
		public const byte Id = 7;

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public GetChannelRange_Request() {}
		#endregion

		#region DeviceValueType Members
		
		/// <summary>
		/// Internal request flag.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal{ get{return false;}}

		/// <summary>
		/// Function ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id{ get{return Id;}}
		
		/// <summary>
		/// Function Name.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name{ get{return "GetChannelRange";}}
		
		/// <summary>
		/// Optional interface ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId{ get{ return 253;}}
		
		/// <summary>
		/// Timeout in 10ms or 0 if there is no response.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{ get{ return (TU16)2;}}

		/// <summary>
		/// Stream the class members in the order they are declared.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// No fields are written, so the request payload is empty.
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stream the class members from the BinaryStream in the order they are declared.
		/// </summary>
		/// <param name="reader">BinaryReader</param>
		/// <param name="count">the number of bytes in the payload</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// An empty payload has nothing to read, so parsing always ends as Yes.
				Parsed = ParsedStatus.Yes;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failure;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Gets which channels are set as avaible for use when scaning and creating a network.
	/// </summary>
#pragma warning disable 612, 618
	[ResponseAttribute]
#pragma warning restore 612, 618
	[Description("Gets which channels are set as avaible for use when scaning and creating a network.")]
	public class GetChannelRange_Response : DeviceResponse<GetChannelRange_Response>
	{
		/// <summary>
		/// Id 7 pairs this response with GetChannelRange_Request.
		/// </summary>
		public const byte Id = 7;

		private RadioFrequency frequency;
		private TArray<TU16> channels;
		private TU16 serverChannel;

		/// <summary>
		/// Which frequency bands are activated.
		/// </summary>
		[Description("Which frequency bands are activated.")]
		public RadioFrequency Frequency
		{
			get { return frequency; }
			set { frequency = value; }
		}

		/// <summary>
		/// Channels the wifi radio scans and uses to connect to network.
		/// </summary>
		[Description("Channels the wifi radio scans and uses to connect to network.")]
		public TU16[] Channels
		{
			get { return (TU16[])channels; }
			set { channels = (TArray<TU16>)value; }
		}

		/// <summary>
		/// Channel that is used when instrument is used as an Access Point or is the creator in an AdHoc network.
		/// </summary>
		[Description("Channel that is used when instrument is used as an Access Point or is the creator in an AdHoc network.")]
		public TU16 ServerChannel
		{
			get { return serverChannel; }
			set { serverChannel = value; }
		}

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public GetChannelRange_Response()
		{
			// Invalid and empty defaults leave the object serializable before any parse has run.
			frequency = RadioFrequency.Invalid;
			channels = new TArray<TU16>();
			serverChannel = new TU16();
		}

		/// <summary>
		/// Constructor with each member set
		/// </summary>
		public GetChannelRange_Response(RadioFrequency frequency, TArray<TU16> channels, TU16 serverChannel)
		{
			this.frequency = frequency;
			this.channels = channels;
			this.serverChannel = serverChannel;
		}
		#endregion

		#region DeviceValueType Members
		
		/// <summary>
		/// Internal request flag.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal{ get{return false;}}

		/// <summary>
		/// Function ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id{ get{return Id;}}
		
		/// <summary>
		/// Function Name.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name{ get{return "GetChannelRange";}}
		
		/// <summary>
		/// Optional interface ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId{ get{ return 253;}}
		
		/// <summary>
		/// Timeout in 10ms or 0 if there is no response.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{ get{ return (TU16)2;}}

		/// <summary>
		/// Stream the class members in the order they are declared.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Same layout as SetChannelRange_Request: frequency, channels, server channel. The
				// request and this response must stay in step if the instrument echoes the same
				// structure.
				CalrivoSerializeRoot.WriteEnum<RadioFrequency>(frequency, writer);
				channels.ToBinaryStream(writer);
				serverChannel.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stream the class members from the BinaryStream in the order they are declared.
		/// </summary>
		/// <param name="reader">BinaryReader</param>
		/// <param name="count">the number of bytes in the payload</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Reads in exactly the order ToBinaryStream writes. Parsed becomes Yes only after
				// the last field succeeds.
				frequency = (RadioFrequency)CalrivoSerializeRoot.ReadEnum<RadioFrequency>(reader);
				Globals.UnPack<TArray<TU16>>(reader, out channels);
				Globals.UnPack<TU16>(reader, out serverChannel);
				Parsed = ParsedStatus.Yes;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failure;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Gets the user name that is used when connecting to the a network with enterprise authentication. For security reasons the passwords is not readable.
	/// </summary>
#pragma warning disable 612, 618
	[RequestAttribute]
#pragma warning restore 612, 618
	[Description("Gets the user name that is used when connecting to the a network with enterprise authentication. For security reasons the passwords is not readable.")]
#pragma warning disable 612, 618
	[ObsoleteAttribute]
#pragma warning restore 612, 618
	public class GetUser_Request : DeviceRequest<GetUser_Request>
	{
		/// <summary>
		/// Id 8 is shared with GetUser_Response.
		/// </summary>
		public const byte Id = 8;

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public GetUser_Request() {}
		#endregion

		#region DeviceValueType Members
		
		/// <summary>
		/// Internal request flag.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal{ get{return false;}}

		/// <summary>
		/// Function ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id{ get{return Id;}}
		
		/// <summary>
		/// Function Name.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name{ get{return "GetUser";}}
		
		/// <summary>
		/// Optional interface ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId{ get{ return 253;}}
		
		/// <summary>
		/// Timeout in 10ms or 0 if there is no response.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{ get{ return (TU16)2;}}

		/// <summary>
		/// Stream the class members in the order they are declared.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// No fields are written for this request.
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stream the class members from the BinaryStream in the order they are declared.
		/// </summary>
		/// <param name="reader">BinaryReader</param>
		/// <param name="count">the number of bytes in the payload</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Nothing is read, so this always reports Yes.
				Parsed = ParsedStatus.Yes;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failure;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Gets the user name that is used when connecting to the a network with enterprise authentication. For security reasons the passwords is not readable.
	/// </summary>
#pragma warning disable 612, 618
	[ResponseAttribute][ObsoleteAttribute]
#pragma warning restore 612, 618
	[Description("Gets the user name that is used when connecting to the a network with enterprise authentication. For security reasons the passwords is not readable.")]
	public class GetUser_Response : DeviceResponse<GetUser_Response>
	{
		/// <summary>
		/// Id 8 pairs this with GetUser_Request.
		/// </summary>
		public const byte Id = 8;

		private TStringW name;

		/// <summary>
		/// user name for joining a wifi-network that requier it
		/// </summary>
		[Description("user name for joining a wifi-network that requier it")]
		public TStringW Name
		{
			get { return name; }
			set { name = value; }
		}

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public GetUser_Response()
		{
			// Starts as an empty string so the response can be serialized before parsing.
			name = new TStringW();
		}

		/// <summary>
		/// Constructor with each member set
		/// </summary>
		public GetUser_Response(TStringW name)
		{
			this.name = name;
		}
		#endregion

		#region DeviceValueType Members
		
		/// <summary>
		/// Internal request flag.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal{ get{return false;}}

		/// <summary>
		/// Function ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id{ get{return Id;}}
		
		/// <summary>
		/// Function Name.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name{ get{return "GetUser";}}
		
		/// <summary>
		/// Optional interface ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId{ get{ return 253;}}
		
		/// <summary>
		/// Timeout in 10ms or 0 if there is no response.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{ get{ return (TU16)2;}}

		/// <summary>
		/// Stream the class members in the order they are declared.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The user name is the only field on the wire.
				name.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stream the class members from the BinaryStream in the order they are declared.
		/// </summary>
		/// <param name="reader">BinaryReader</param>
		/// <param name="count">the number of bytes in the payload</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Reads the single name string. Parsed becomes Yes only if it succeeds.
				Globals.UnPack<TStringW>(reader, out name);
				Parsed = ParsedStatus.Yes;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failure;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Gets the current state of the wireless interface
	/// </summary>
#pragma warning disable 612, 618
	[RequestAttribute]
#pragma warning restore 612, 618
	[Description("Gets the current state of the wireless interface")]
	public class GetInterfaceState_Request : DeviceRequest<GetInterfaceState_Request>
	{
		/// <summary>
		/// Id 9 identifies this request on interface 253.
		/// </summary>
		public const byte Id = 9;

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public GetInterfaceState_Request() {}
		#endregion

		#region DeviceValueType Members
		
		/// <summary>
		/// Internal request flag.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal{ get{return false;}}

		/// <summary>
		/// Function ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id{ get{return Id;}}
		
		/// <summary>
		/// Function Name.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name{ get{return "GetInterfaceState";}}
		
		/// <summary>
		/// Optional interface ID.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId{ get{ return 253;}}
		
		/// <summary>
		/// Timeout in 10ms or 0 if there is no response.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{ get{ return (TU16)2;}}

		/// <summary>
		/// Stream the class members in the order they are declared.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// This request carries no fields, so its payload is empty.
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Stream the class members from the BinaryStream in the order they are declared.
		/// </summary>
		/// <param name="reader">BinaryReader</param>
		/// <param name="count">the number of bytes in the payload</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// With nothing to read, parsing always succeeds and is marked Yes.
				Parsed = ParsedStatus.Yes;
			}
			catch (Exception)
			{
				// Kept so every message reports failure the same way, even though the try block
				// cannot throw.
				Parsed = ParsedStatus.Failure;
				throw;
			}
		}
		#endregion
	}
}
