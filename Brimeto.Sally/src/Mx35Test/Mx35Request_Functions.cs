/*
 * Defines request classes for seven device functions on interface 47, and matching response
 * classes for six of them. Each message holds its arguments as typed device values, writes them to
 * a BinaryWriter in a fixed order, and reads them back from a BinaryReader in that same order
 * through Globals.UnPack. Parsing records its outcome in the inherited Parsed status: it sets
 * Parsed after every field is read, and sets ParseError before rethrowing any failure. No
 * per-field tag or length is written here, so the order of fields in ToBinaryStream and
 * ParseBinaryStream is the wire layout, and the two methods must change together.
 */
namespace Brimeto.Sally.Mx35Test
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

	// OneWireWriteSwitch 
	[Request]
	public class OneWireWriteSwitch_Request : DeviceRequest<OneWireWriteSwitch_Request>
	{
		/// <summary>
		/// Holds the same value as Func_Id below and as OneWireWriteSwitch_Response.Id, so any
		/// renumbering has to touch all of them.
		/// </summary>
		public const byte Id = 5;//? ?; 0x05; Name: OneWireWriteSwitch; InterfaceId: 47;

		/// <summary>
		/// Written first on the wire, ahead of the two switch flags.
		/// </summary>
		private OneWireId owId;
		/// <summary>
		/// The Description text is what a property grid shows for OwId.
		/// </summary>
		[Description("8-bytes id for switch device to write.")]
		public OneWireId OwId
		{
			get {return owId;} 
			set {owId = value;}
		}
		/// <summary>
		/// Written second, after owId and before b0Pioa.
		/// </summary>
		private TBool b1Piob;
		/// <summary>
		/// Description(null) leaves this property without descriptive text in a property grid.
		/// </summary>
		[Description(null)]
		public TBool B1Piob
		{
			get {return b1Piob;} 
			set {b1Piob = value;}
		}
		private TBool b0Pioa;
		[Description(null)]
		public TBool B0Pioa
		{
			get {return b0Pioa;} 
			set {b0Pioa = value;}
		}

		/// <summary>
		/// Starts every field as a fresh default instance, so ToBinaryStream has values to write
		/// even if no property was ever set.
		/// </summary>
		public  OneWireWriteSwitch_Request()
		{ 
			owId = new OneWireId();
			b1Piob = new TBool();
			b0Pioa = new TBool();
		}

		/// <summary>
		/// Stores the passed arguments as they are; none of them is checked here.
		/// </summary>
		public OneWireWriteSwitch_Request(OneWireId owId, TBool b1Piob, TBool b0Pioa)
		{ 
			this.owId = owId;
			this.b1Piob = b1Piob;
			this.b0Pioa = b0Pioa;
		}

		/// <summary>
		/// DefaultValue(false) matches the fixed getter value, so a property grid shows IsInternal
		/// as unchanged.
		/// </summary>
		[DefaultValue(false )]
		public override bool IsInternal
		{
			get
			{ return false; }
		}

		/// <summary>
		/// Browsable(false) hides this protocol constant from property grids, while the argument
		/// properties stay visible for editing.
		/// </summary>
		[Browsable(browsable: false)]
		public override byte Func_Id
		{
			// Function number within the interface given by Func_InterfaceId; it equals the Id
			// constant.
			get { return 5; }
		}
		[Browsable(browsable: false)]
		public override string Func_Name
		{
			get { return "OneWireWriteSwitch"; }
		}
		[Browsable(browsable: false)]
		public override byte Func_InterfaceId
		{
			get { return 47; }
		}
		/// <summary>
		/// The literal 0 reaches the caller through TU16's conversion from an integer.
		/// </summary>
		[Browsable(browsable: false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		/// <summary>
		/// Writes owId, then b1Piob, then b0Pioa; ParseBinaryStream reads them in exactly this
		/// order, so any reordering must be made in both.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The catch rethrows with a bare throw, so the caller sees the original exception and
			// its stack trace.
			try
			{
				// The id writes itself; the two flags that follow are cast to DeviceValueType and
				// written through its ToBinaryStream.
				owId.ToBinaryStream(writer);
				((DeviceValueType)b1Piob).ToBinaryStream(writer);
				((DeviceValueType)b0Pioa).ToBinaryStream(writer);
			}
			catch (Exception ex)
			{ throw; }
		}

		/// <summary>
		/// Replaces each field with a value unpacked from the reader, following the order
		/// ToBinaryStream writes them.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// UnPack assigns through an out parameter, so the existing owId instance is
				// replaced rather than filled in.
				Globals.UnPack<OneWireId>(reader, out owId);
				Globals.UnPack<TBool>(reader, out b1Piob);
				Globals.UnPack<TBool>(reader, out b0Pioa);
				// Reached only when all three fields were unpacked without an exception.
				Parsed = ParsedStatus.Parsed;
			}
			catch (Exception ex )
			{
				// Fields unpacked before the failing call keep their new values; the status
				// records the error before the same exception is rethrown.
				Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}

	// OneWireWriteSwitch 
	[Response]
	public class OneWireWriteSwitch_Response : DeviceResponse<OneWireWriteSwitch_Response>
	{
		/// <summary>
		/// Same id as the request; this response carries no fields.
		/// </summary>
		public const byte Id = 5;//? ?; 0x05; Name: OneWireWriteSwitch; InterfaceId: 47;


		/// <summary>
		/// Nothing to initialize, because the response has no payload.
		/// </summary>
		public OneWireWriteSwitch_Response()
		{ 
		}

		[DefaultValue(false )]
		public override bool IsInternal
		{
			get
			{ return false; }
		}

		[Browsable(browsable: false)]
		public override byte Func_Id
		{
			get { return 5; }
		}
		[Browsable(browsable: false)]
		public override string Func_Name
		{
			get { return "OneWireWriteSwitch"; }
		}
		[Browsable(browsable: false)]
		public override byte Func_InterfaceId
		{
			get { return 47; }
		}
		[Browsable(browsable: false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		/// <summary>
		/// Writes no bytes for this response.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception ex)
			{ throw; }
		}

		/// <summary>
		/// Reads no bytes and marks the message as parsed whatever the reader holds.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Parsed;
			}
			catch (Exception ex )
			{
				Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}

	// OneWireReadGenericDataV2 
	[Request]
	public class OneWireReadGenericDataV2_Request : DeviceRequest<OneWireReadGenericDataV2_Request>
	{
		/// <summary>
		/// Shared with OneWireReadGenericDataV2_Response.Id and with Func_Id below.
		/// </summary>
		public const byte Id = 6;//? ?; 0x06; Name: OneWireReadGenericDataV2; InterfaceId: 47;

		/// <summary>
		/// The only argument: the id of the device whose generic data is requested.
		/// </summary>
		private OneWireId owId;
		[Description("8-bytes id for memory device to read.")]
		public OneWireId OwId
		{
			get {return owId;} 
			set {owId = value;}
		}

		/// <summary>
		/// A default OneWireId is created so serialization has something to write before OwId is
		/// set.
		/// </summary>
		public  OneWireReadGenericDataV2_Request()
		{ 
			owId = new OneWireId();
		}

		public OneWireReadGenericDataV2_Request(OneWireId owId)
		{ 
			this.owId = owId;
		}

		[DefaultValue(false )]
		public override bool IsInternal
		{
			get
			{ return false; }
		}

		[Browsable(browsable: false)]
		public override byte Func_Id
		{
			get { return 6; }
		}
		[Browsable(browsable: false)]
		public override string Func_Name
		{
			get { return "OneWireReadGenericDataV2"; }
		}
		[Browsable(browsable: false)]
		public override byte Func_InterfaceId
		{
			get { return 47; }
		}
		[Browsable(browsable: false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		/// <summary>
		/// The payload is just the id's own serialized form.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				owId.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{ throw; }
		}

		/// <summary>
		/// A single UnPack call reads the id; on success the message is marked parsed.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<OneWireId>(reader, out owId);
				Parsed = ParsedStatus.Parsed;
			}
			catch (Exception ex )
			{
				Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}

	// OneWireReadGenericDataV2 
	[Response]
	public class OneWireReadGenericDataV2_Response : DeviceResponse<OneWireReadGenericDataV2_Response>
	{
		public const byte Id = 6;//? ?; 0x06; Name: OneWireReadGenericDataV2; InterfaceId: 47;

		/// <summary>
		/// The entire payload of this response; it is written by its own ToBinaryStream and read
		/// back by one Globals.UnPack call.
		/// </summary>
		private OneWireGenericDataV2 data;
		[Description("Generic data found in the beginning of the 1-wire ROM.")]
		public OneWireGenericDataV2 Data
		{
			get {return data;} 
			set {data = value;}
		}

		/// <summary>
		/// Starts with an empty data object, which ParseBinaryStream later replaces through its out
		/// argument.
		/// </summary>
		public  OneWireReadGenericDataV2_Response()
		{ 
			data = new OneWireGenericDataV2();
		}

		public OneWireReadGenericDataV2_Response(OneWireGenericDataV2 data)
		{ 
			this.data = data;
		}

		[DefaultValue(false )]
		public override bool IsInternal
		{
			get
			{ return false; }
		}

		[Browsable(browsable: false)]
		public override byte Func_Id
		{
			get { return 6; }
		}
		[Browsable(browsable: false)]
		public override string Func_Name
		{
			get { return "OneWireReadGenericDataV2"; }
		}
		[Browsable(browsable: false)]
		public override byte Func_InterfaceId
		{
			get { return 47; }
		}
		[Browsable(browsable: false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				data.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{ throw; }
		}

		/// <summary>
		/// Reads the data block as one unit, then marks the message as parsed.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<OneWireGenericDataV2>(reader, out data);
				Parsed = ParsedStatus.Parsed;
			}
			catch (Exception ex )
			{
				Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}

	// Simple function to test serialization of unsigned types. StreamTestUnsignedTypes 
	[Request]
	public class StreamTestUnsignedTypes_Request : DeviceRequest<StreamTestUnsignedTypes_Request>
	{
		/// <summary>
		/// Function 8 has a request and a response that carry the same three unsigned fields.
		/// </summary>
		public const byte Id = 8;//? ?; 0x08; Name: StreamTestUnsignedTypes; InterfaceId: 47;

		/// <summary>
		/// First on the wire, followed by tu16Value and then tu32Value.
		/// </summary>
		private TU8 tu8Value;
		[Description(null)]
		public TU8 Tu8Value
		{
			get {return tu8Value;} 
			set {tu8Value = value;}
		}
		private TU16 tu16Value;
		[Description(null)]
		public TU16 Tu16Value
		{
			get {return tu16Value;} 
			set {tu16Value = value;}
		}
		private TU32 tu32Value;
		[Description(null)]
		public TU32 Tu32Value
		{
			get {return tu32Value;} 
			set {tu32Value = value;}
		}

		/// <summary>
		/// Each width gets its own fresh default value.
		/// </summary>
		public  StreamTestUnsignedTypes_Request()
		{ 
			tu8Value = new TU8();
			tu16Value = new TU16();
			tu32Value = new TU32();
		}

		public StreamTestUnsignedTypes_Request(TU8 tu8Value, TU16 tu16Value, TU32 tu32Value)
		{ 
			this.tu8Value = tu8Value;
			this.tu16Value = tu16Value;
			this.tu32Value = tu32Value;
		}

		[DefaultValue(false )]
		public override bool IsInternal
		{
			get
			{ return false; }
		}

		[Browsable(browsable: false)]
		public override byte Func_Id
		{
			get { return 8; }
		}
		[Browsable(browsable: false)]
		public override string Func_Name
		{
			get { return "StreamTestUnsignedTypes"; }
		}
		[Browsable(browsable: false)]
		public override byte Func_InterfaceId
		{
			get { return 47; }
		}
		[Browsable(browsable: false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		/// <summary>
		/// Writes the values in ascending width, 8 then 16 then 32 bits, each through
		/// DeviceValueType's ToBinaryStream.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)tu8Value).ToBinaryStream(writer);
				((DeviceValueType)tu16Value).ToBinaryStream(writer);
				((DeviceValueType)tu32Value).ToBinaryStream(writer);
			}
			catch (Exception ex)
			{ throw; }
		}

		/// <summary>
		/// Reads TU8, TU16 and TU32 in the same order they were written; a short stream fails
		/// partway, and the status becomes ParseError.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU8>(reader, out tu8Value);
				Globals.UnPack<TU16>(reader, out tu16Value);
				Globals.UnPack<TU32>(reader, out tu32Value);
				Parsed = ParsedStatus.Parsed;
			}
			catch (Exception ex )
			{
				Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}

	// Simple function to test serialization of unsigned types. StreamTestUnsignedTypes 
	[Response]
	public class StreamTestUnsignedTypes_Response : DeviceResponse<StreamTestUnsignedTypes_Response>
	{
		public const byte Id = 8;//? ?; 0x08; Name: StreamTestUnsignedTypes; InterfaceId: 47;

		/// <summary>
		/// Same field types and order as the request, so both messages share one layout.
		/// </summary>
		private TU8 tu8Value;
		[Description(null)]
		public TU8 Tu8Value
		{
			get {return tu8Value;} 
			set {tu8Value = value;}
		}
		private TU16 tu16Value;
		[Description(null)]
		public TU16 Tu16Value
		{
			get {return tu16Value;} 
			set {tu16Value = value;}
		}
		private TU32 tu32Value;
		[Description(null)]
		public TU32 Tu32Value
		{
			get {return tu32Value;} 
			set {tu32Value = value;}
		}

		public  StreamTestUnsignedTypes_Response()
		{ 
			tu8Value = new TU8();
			tu16Value = new TU16();
			tu32Value = new TU32();
		}

		public StreamTestUnsignedTypes_Response(TU8 tu8Value, TU16 tu16Value, TU32 tu32Value)
		{ 
			this.tu8Value = tu8Value;
			this.tu16Value = tu16Value;
			this.tu32Value = tu32Value;
		}

		[DefaultValue(false )]
		public override bool IsInternal
		{
			get
			{ return false; }
		}

		[Browsable(browsable: false)]
		public override byte Func_Id
		{
			get { return 8; }
		}
		[Browsable(browsable: false)]
		public override string Func_Name
		{
			get { return "StreamTestUnsignedTypes"; }
		}
		[Browsable(browsable: false)]
		public override byte Func_InterfaceId
		{
			get { return 47; }
		}
		[Browsable(browsable: false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		/// <summary>
		/// Writes the same 8, 16, 32-bit sequence as the request.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)tu8Value).ToBinaryStream(writer);
				((DeviceValueType)tu16Value).ToBinaryStream(writer);
				((DeviceValueType)tu32Value).ToBinaryStream(writer);
			}
			catch (Exception ex)
			{ throw; }
		}

		/// <summary>
		/// Unpacks the three values in written order before marking the message parsed.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU8>(reader, out tu8Value);
				Globals.UnPack<TU16>(reader, out tu16Value);
				Globals.UnPack<TU32>(reader, out tu32Value);
				Parsed = ParsedStatus.Parsed;
			}
			catch (Exception ex )
			{
				Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}

	// Simple function to test serialization of signed types. StreamTestSignedTypes 
	[Request]
	public class StreamTestSignedTypes_Request : DeviceRequest<StreamTestSignedTypes_Request>
	{
		/// <summary>
		/// Function 9 mirrors function 8, but with signed 8, 16 and 32-bit values.
		/// </summary>
		public const byte Id = 9;//? ?; 0x09; Name: StreamTestSignedTypes; InterfaceId: 47;

		/// <summary>
		/// First on the wire, followed by ts16Value and then ts32Value.
		/// </summary>
		private TS8 ts8Value;
		[Description(null)]
		public TS8 Ts8Value
		{
			get {return ts8Value;} 
			set {ts8Value = value;}
		}
		private TS16 ts16Value;
		[Description(null)]
		public TS16 Ts16Value
		{
			get {return ts16Value;} 
			set {ts16Value = value;}
		}
		private TS32 ts32Value;
		[Description(null)]
		public TS32 Ts32Value
		{
			get {return ts32Value;} 
			set {ts32Value = value;}
		}

		public  StreamTestSignedTypes_Request()
		{ 
			ts8Value = new TS8();
			ts16Value = new TS16();
			ts32Value = new TS32();
		}

		public StreamTestSignedTypes_Request(TS8 ts8Value, TS16 ts16Value, TS32 ts32Value)
		{ 
			this.ts8Value = ts8Value;
			this.ts16Value = ts16Value;
			this.ts32Value = ts32Value;
		}

		[DefaultValue(false )]
		public override bool IsInternal
		{
			get
			{ return false; }
		}

		[Browsable(browsable: false)]
		public override byte Func_Id
		{
			get { return 9; }
		}
		[Browsable(browsable: false)]
		public override string Func_Name
		{
			get { return "StreamTestSignedTypes"; }
		}
		[Browsable(browsable: false)]
		public override byte Func_InterfaceId
		{
			get { return 47; }
		}
		[Browsable(browsable: false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		/// <summary>
		/// Writes the signed values in ascending width through DeviceValueType's ToBinaryStream.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)ts8Value).ToBinaryStream(writer);
				((DeviceValueType)ts16Value).ToBinaryStream(writer);
				((DeviceValueType)ts32Value).ToBinaryStream(writer);
			}
			catch (Exception ex)
			{ throw; }
		}

		/// <summary>
		/// Reads TS8, TS16 and TS32 in the order written; any failure sets ParseError and rethrows.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TS8>(reader, out ts8Value);
				Globals.UnPack<TS16>(reader, out ts16Value);
				Globals.UnPack<TS32>(reader, out ts32Value);
				Parsed = ParsedStatus.Parsed;
			}
			catch (Exception ex )
			{
				Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}

	// Simple function to test serialization of signed types. StreamTestSignedTypes 
	[Response]
	public class StreamTestSignedTypes_Response : DeviceResponse<StreamTestSignedTypes_Response>
	{
		public const byte Id = 9;//? ?; 0x09; Name: StreamTestSignedTypes; InterfaceId: 47;

		/// <summary>
		/// Field order matches the request: ts8Value, ts16Value, ts32Value.
		/// </summary>
		private TS8 ts8Value;
		[Description(null)]
		public TS8 Ts8Value
		{
			get {return ts8Value;} 
			set {ts8Value = value;}
		}
		private TS16 ts16Value;
		[Description(null)]
		public TS16 Ts16Value
		{
			get {return ts16Value;} 
			set {ts16Value = value;}
		}
		private TS32 ts32Value;
		[Description(null)]
		public TS32 Ts32Value
		{
			get {return ts32Value;} 
			set {ts32Value = value;}
		}

		public  StreamTestSignedTypes_Response()
		{ 
			ts8Value = new TS8();
			ts16Value = new TS16();
			ts32Value = new TS32();
		}

		public StreamTestSignedTypes_Response(TS8 ts8Value, TS16 ts16Value, TS32 ts32Value)
		{ 
			this.ts8Value = ts8Value;
			this.ts16Value = ts16Value;
			this.ts32Value = ts32Value;
		}

		[DefaultValue(false )]
		public override bool IsInternal
		{
			get
			{ return false; }
		}

		[Browsable(browsable: false)]
		public override byte Func_Id
		{
			get { return 9; }
		}
		[Browsable(browsable: false)]
		public override string Func_Name
		{
			get { return "StreamTestSignedTypes"; }
		}
		[Browsable(browsable: false)]
		public override byte Func_InterfaceId
		{
			get { return 47; }
		}
		[Browsable(browsable: false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)ts8Value).ToBinaryStream(writer);
				((DeviceValueType)ts16Value).ToBinaryStream(writer);
				((DeviceValueType)ts32Value).ToBinaryStream(writer);
			}
			catch (Exception ex)
			{ throw; }
		}

		/// <summary>
		/// Unpacks the three signed values in written order, then marks the message parsed.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TS8>(reader, out ts8Value);
				Globals.UnPack<TS16>(reader, out ts16Value);
				Globals.UnPack<TS32>(reader, out ts32Value);
				Parsed = ParsedStatus.Parsed;
			}
			catch (Exception ex )
			{
				Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}

	// Simple function to test serialization of TStringA StreamTestTStringA 
	[Request]
	public class StreamTestTStringA_Request : DeviceRequest<StreamTestTStringA_Request>
	{
		/// <summary>
		/// Function 10 carries a single TStringA each way.
		/// </summary>
		public const byte Id = 10;//? ?; 0x0A; Name: StreamTestTStringA; InterfaceId: 47;

		/// <summary>
		/// The whole request payload; its encoding is decided by TStringA itself.
		/// </summary>
		private TStringA stringValue;
		[Description(null)]
		public TStringA StringValue
		{
			get {return stringValue;} 
			set {stringValue = value;}
		}

		public  StreamTestTStringA_Request()
		{ 
			stringValue = new TStringA();
		}

		public StreamTestTStringA_Request(TStringA stringValue)
		{ 
			this.stringValue = stringValue;
		}

		[DefaultValue(false )]
		public override bool IsInternal
		{
			get
			{ return false; }
		}

		[Browsable(browsable: false)]
		public override byte Func_Id
		{
			get { return 10; }
		}
		[Browsable(browsable: false)]
		public override string Func_Name
		{
			get { return "StreamTestTStringA"; }
		}
		[Browsable(browsable: false)]
		public override byte Func_InterfaceId
		{
			get { return 47; }
		}
		[Browsable(browsable: false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		/// <summary>
		/// Writes the string through DeviceValueType's ToBinaryStream, with nothing before or after
		/// it.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)stringValue).ToBinaryStream(writer);
			}
			catch (Exception ex)
			{ throw; }
		}

		/// <summary>
		/// One UnPack call replaces stringValue with the string read from the stream.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TStringA>(reader, out stringValue);
				Parsed = ParsedStatus.Parsed;
			}
			catch (Exception ex )
			{
				Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}

	// Simple function to test serialization of TStringA StreamTestTStringA 
	[Response]
	public class StreamTestTStringA_Response : DeviceResponse<StreamTestTStringA_Response>
	{
		public const byte Id = 10;//? ?; 0x0A; Name: StreamTestTStringA; InterfaceId: 47;

		/// <summary>
		/// Same single-field layout as the request.
		/// </summary>
		private TStringA stringValue;
		[Description(null)]
		public TStringA StringValue
		{
			get {return stringValue;} 
			set {stringValue = value;}
		}

		public  StreamTestTStringA_Response()
		{ 
			stringValue = new TStringA();
		}

		public StreamTestTStringA_Response(TStringA stringValue)
		{ 
			this.stringValue = stringValue;
		}

		[DefaultValue(false )]
		public override bool IsInternal
		{
			get
			{ return false; }
		}

		[Browsable(browsable: false)]
		public override byte Func_Id
		{
			get { return 10; }
		}
		[Browsable(browsable: false)]
		public override string Func_Name
		{
			get { return "StreamTestTStringA"; }
		}
		[Browsable(browsable: false)]
		public override byte Func_InterfaceId
		{
			get { return 47; }
		}
		[Browsable(browsable: false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)stringValue).ToBinaryStream(writer);
			}
			catch (Exception ex)
			{ throw; }
		}

		/// <summary>
		/// Reads the string back and marks the message parsed.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TStringA>(reader, out stringValue);
				Parsed = ParsedStatus.Parsed;
			}
			catch (Exception ex )
			{
				Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}

	// Reads out the stop-list containing all process who had register a function request for an interface. ReadStopList 
	[Request]
	[Description("Reads out the stop-list containing all process who had register a function request for an interface.")]
	public class ReadStopList_Request : DeviceRequest<ReadStopList_Request>
	{
		/// <summary>
		/// Function 11; the request carries no arguments, and the response carries a process list.
		/// </summary>
		public const byte Id = 11;//? ?; 0x0B; Name: ReadStopList; InterfaceId: 47;


		/// <summary>
		/// No fields to initialize.
		/// </summary>
		public  ReadStopList_Request()
		{ 
		}

		[DefaultValue(false )]
		public override bool IsInternal
		{
			get
			{ return false; }
		}

		[Browsable(browsable: false)]
		public override byte Func_Id
		{
			get { return 11; }
		}
		[Browsable(browsable: false)]
		public override string Func_Name
		{
			get { return "ReadStopList"; }
		}
		[Browsable(browsable: false)]
		public override byte Func_InterfaceId
		{
			get { return 47; }
		}
		[Browsable(browsable: false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		/// <summary>
		/// Sends an empty payload.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception ex)
			{ throw; }
		}

		/// <summary>
		/// Consumes nothing and always reports Parsed.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Parsed;
			}
			catch (Exception ex )
			{
				Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}

	// Reads out the stop-list containing all process who had register a function request for an interface. ReadStopList 
	[Response]
	[Description("Reads out the stop-list containing all process who had register a function request for an interface.")]
	public class ReadStopList_Response : DeviceResponse<ReadStopList_Response>
	{
		public const byte Id = 11;//? ?; 0x0B; Name: ReadStopList; InterfaceId: 47;

		/// <summary>
		/// Kept as a TArray for serialization, while ProcessList exposes it as a plain array.
		/// </summary>
		private TArray<ProcessInfo> processList;
		[Description("A list with all processes.")]
		public ProcessInfo[] ProcessList
		{
			// Getter and setter convert between ProcessInfo[] and TArray<ProcessInfo> through cast
			// operators, so every access goes through that conversion.
			get {return (ProcessInfo[])processList;} 
			set {processList = (TArray<ProcessInfo>)value;}
		}

		public  ReadStopList_Response()
		{ 
			// Starts with an empty TArray, so serialization works before any list is assigned.
			processList = new TArray<ProcessInfo>();
		}

		/// <summary>
		/// Takes the TArray directly, unlike the ProcessList setter, which converts from an array.
		/// </summary>
		public ReadStopList_Response(TArray<ProcessInfo> processList)
		{ 
			this.processList = processList;
		}

		[DefaultValue(false )]
		public override bool IsInternal
		{
			get
			{ return false; }
		}

		[Browsable(browsable: false)]
		public override byte Func_Id
		{
			get { return 11; }
		}
		[Browsable(browsable: false)]
		public override string Func_Name
		{
			get { return "ReadStopList"; }
		}
		[Browsable(browsable: false)]
		public override byte Func_InterfaceId
		{
			get { return 47; }
		}
		[Browsable(browsable: false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The list is written by TArray's own ToBinaryStream.
				processList.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{ throw; }
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Replaces processList with a new TArray unpacked from the reader.
				Globals.UnPack<TArray<ProcessInfo>>(reader, out processList);
				Parsed = ParsedStatus.Parsed;
			}
			catch (Exception ex )
			{
				Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}

	// RegFunction 
	[Request]
	public class RegFunction_Request : DeviceRequest<RegFunction_Request>
	{
		/// <summary>
		/// Function 12, with three arguments on interface 47.
		/// </summary>
		public const byte Id = 12;//? ?; 0x0C; Name: RegFunction; InterfaceId: 47;

		/// <summary>
		/// First argument; the layout is two TU8 values followed by one TU32.
		/// </summary>
		private TU8 fiClass;
		[Description(null)]
		public TU8 FiClass
		{
			get {return fiClass;} 
			set {fiClass = value;}
		}
		/// <summary>
		/// Second on the wire, directly after fiClass.
		/// </summary>
		private TU8 functionId;
		[Description(null)]
		public TU8 FunctionId
		{
			get {return functionId;} 
			set {functionId = value;}
		}
		/// <summary>
		/// Last on the wire, after both TU8 values.
		/// </summary>
		private TU32 processId;
		[Description(null)]
		public TU32 ProcessId
		{
			get {return processId;} 
			set {processId = value;}
		}

		/// <summary>
		/// Each argument starts as its own default instance.
		/// </summary>
		public  RegFunction_Request()
		{ 
			fiClass = new TU8();
			functionId = new TU8();
			processId = new TU32();
		}

		/// <summary>
		/// Arguments are stored as passed, in wire order.
		/// </summary>
		public RegFunction_Request(TU8 fiClass, TU8 functionId, TU32 processId)
		{ 
			this.fiClass = fiClass;
			this.functionId = functionId;
			this.processId = processId;
		}

		[DefaultValue(false )]
		public override bool IsInternal
		{
			get
			{ return false; }
		}

		[Browsable(browsable: false)]
		public override byte Func_Id
		{
			get { return 12; }
		}
		[Browsable(browsable: false)]
		public override string Func_Name
		{
			get { return "RegFunction"; }
		}
		[Browsable(browsable: false)]
		public override byte Func_InterfaceId
		{
			get { return 47; }
		}
		[Browsable(browsable: false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		/// <summary>
		/// Writes fiClass, functionId and processId in that order; ParseBinaryStream depends on
		/// this sequence.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)fiClass).ToBinaryStream(writer);
				((DeviceValueType)functionId).ToBinaryStream(writer);
				((DeviceValueType)processId).ToBinaryStream(writer);
			}
			catch (Exception ex)
			{ throw; }
		}

		/// <summary>
		/// Unpacks the two TU8 values and then the TU32, mirroring ToBinaryStream.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU8>(reader, out fiClass);
				Globals.UnPack<TU8>(reader, out functionId);
				Globals.UnPack<TU32>(reader, out processId);
				// Set only after all three reads succeed.
				Parsed = ParsedStatus.Parsed;
			}
			catch (Exception ex )
			{
				// Marks the request unusable before the original exception propagates.
				Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}
}
