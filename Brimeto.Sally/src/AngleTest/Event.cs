using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Types.Attributes;
using Brimeto.Types.Collections;
using System.ComponentModel;

namespace Brimeto.Sally.AngleTest
{
	#region Event type: BadFineLine
	/// <summary>
	/// The node tries to find a candidate out of the end reflex of a circle.
	/// This could happen, when we look at the ccd's edges.
	/// 
	///  CosTrig - SinTrig:
	/// The trigonometric values for the position in the line
	/// (the center of the pixel chosen in the coarse position)
	/// 
	///  Line:
	/// The pixel line in char recoded with a scale of 3000 per pixel
	/// [0 .. 512 pix] -> [0 .. 512 * 3000]
	/// 
	///  Data from Line
	/// </summary>
	[DeviceEvent]
	public class BadFineLine_Event : DeviceEventFromServer<BadFineLine_Event>
	{
	/// <summary>
	/// This value is also used as ReadPicture's request Id, so a change to either Id should be
	/// checked against the other.
	/// </summary>
	public const byte Id = 0x04;

	#region properties
		/// <summary>
		/// CosTrig and SinTrig are the trigonometric values at the center of the pixel chosen by
		/// the coarse position.
		/// </summary>
		private TS32 cosTrig;
		[Description(null)]
		public TS32 CosTrig
		{
		get { return cosTrig; }
		set { cosTrig = value; }
		}

		private TS32 sinTrig;
		[Description(null)]
		public TS32 SinTrig
		{
		get { return sinTrig; }
		set { sinTrig = value; }
		}

		/// <summary>
		/// The line is scaled by 3000 per pixel. Pixel 10 becomes 30000, and the full 512 pixels
		/// span 0 to 1,536,000.
		/// </summary>
		private SensorRow line;
		[Description(null)]
		public SensorRow Line
		{
		get { return line; }
		set { line = value; }
		}

		private FineData dataFromLine;
		[Description(null)]
		public FineData DataFromLine
		{
		get { return dataFromLine; }
		set { dataFromLine = value; }
		}

	#endregion properties

	#region constructors

		public BadFineLine_Event()
		{
			this.cosTrig = new TS32();
			this.sinTrig = new TS32();
			this.line = new SensorRow();
			this.dataFromLine = new FineData();
		}

		/// <summary>
		/// Stores the given instances as they are, so the caller should not change them after
		/// handing them over.
		/// </summary>
		public BadFineLine_Event(TS32 cosTrig, TS32 sinTrig, SensorRow line, FineData dataFromLine)
		{
			this.cosTrig = cosTrig;
			this.sinTrig = sinTrig;
			this.line = line;
			this.dataFromLine = dataFromLine;
		}
	#endregion constructors

	#region DeviceEvent<BadFineLine_Event>

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return BadFineLine_Event.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "BadFineLine"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			// All messages in this file use interface Id 12. Func_Id alone identifies a message
			// only within that interface.
			get { return 12; }
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Marshalls the object into the BinaryWriter stream.
		/// </summary>
		/// <param name="writer">Stream to marshall the object into.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// The catch only rethrows, which keeps the original stack trace, so a write error
			// reaches the caller unchanged.
			try
			{

				cosTrig.ToBinaryStream(writer);
				sinTrig.ToBinaryStream(writer);
				line.ToBinaryStream(writer);
				dataFromLine.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Un-marshalls the object from the BinaryReader.
		/// </summary>
		/// <param name="reader">>Stream to un-marshall the object from.</param>
		/// <param name="count">Number of bytes in the stream.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// If one of these unpacks throws, the fields read before it have already been
				// overwritten, so the object is left partly filled.
				Brimeto.Types.Globals.UnPack(reader, out this.cosTrig);
				Brimeto.Types.Globals.UnPack(reader, out this.sinTrig);
				Brimeto.Types.Globals.UnPack(reader, out this.line);
				Brimeto.Types.Globals.UnPack(reader, out this.dataFromLine);
				// This is set only after every field has been read, so Parsed never claims success
				// for a partial read.
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				// This records the failure before rethrowing, so a caller that catches the
				// exception can still see that the parse was incomplete.
				this.Parsed = ParsedStatus.RemainingBits;
				throw;
			}
		}
	#endregion DeviceEvent<BadFineLine_Event>
	}
	#endregion Event BadFineLine

	#region Event type: CompeareCoarse
	/// <summary>
	/// For comparing the fpga-calculated corse position with a
	/// node-edge positon.
	/// </summary>
	[DeviceEvent]
	public class CompeareCoarse_Event : DeviceEventFromServer<CompeareCoarse_Event>
	{
	/// <summary>
	/// This value is also used as StartFpga's request Id, so a change to either Id should be
	/// checked against the other.
	/// </summary>
	public const byte Id = 0x05;

	#region properties
		/// <summary>
		/// The field is a TArray, but the property exposes a plain array. The getter and setter
		/// rely on the conversions between the two types.
		/// </summary>
		private TArray<CompeareCoarseData> compeareData;
		[Description(null)]
		public CompeareCoarseData[] CompeareData
		{
		get { return compeareData; }
		set { compeareData = value; }
		}

	#endregion properties

	#region constructors

		public CompeareCoarse_Event()
		{
			this.compeareData = new TArray<CompeareCoarseData>();
		}

		public CompeareCoarse_Event(TArray<CompeareCoarseData> compeareData)
		{
			this.compeareData = compeareData;
		}
	#endregion constructors

	#region DeviceEvent<CompeareCoarse_Event>

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return CompeareCoarse_Event.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "CompeareCoarse"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Marshalls the object into the BinaryWriter stream.
		/// </summary>
		/// <param name="writer">Stream to marshall the object into.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				// Writes the whole array through TArray's own serializer. That covers an empty
				// array too, so no separate check is made for zero entries.
				compeareData.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Un-marshalls the object from the BinaryReader.
		/// </summary>
		/// <param name="reader">>Stream to un-marshall the object from.</param>
		/// <param name="count">Number of bytes in the stream.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Replaces the current array with the one read from the stream.
				Brimeto.Types.Globals.UnPack(reader, out this.compeareData);
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.RemainingBits;
				throw;
			}
		}
	#endregion DeviceEvent<CompeareCoarse_Event>
	}
	#endregion Event CompeareCoarse

	#region Request type: SetCcdRegister
	/// <summary>
	/// For the test mostly:
	/// Set a register in the ccd, we need this for fpga operations
	/// </summary>
	[Request]
	[Description("Sets a register in the ccd,")]
	public class SetCcdRegister_Request : DeviceRequest<SetCcdRegister_Request>
	{
	/// <summary>
	/// The request and its response share this Id, and the response's Func_Id returns this
	/// constant, so pairing depends on the two staying the same.
	/// </summary>
	public const byte Id = 0x01;

	#region properties
		private CcdSensor sensor;
		[Description(null)]
		public CcdSensor Sensor
		{
		get { return sensor; }
		set { sensor = value; }
		}

		private TU8 reg;
		[Description("Register in the ccd.")]
		public TU8 Reg
		{
		get { return reg; }
		set { reg = value; }
		}

		/// <summary>
		/// The field is named value, so the setter below must use this.value to tell it apart from
		/// the setter's implicit parameter.
		/// </summary>
		private TU16 value;
		[Description("The new value for the register.")]
		public TU16 Value
		{
		get { return value; }
		// Without this., the assignment would write the parameter to itself and the field would
		// never change.
		set { this.value = value; }
		}

	#endregion properties

	#region constructors

		/// <summary>
		/// Vertical2 is the default sensor for every request in this file that has a Sensor field.
		/// </summary>
		public SetCcdRegister_Request()
		{
			this.sensor = CcdSensor.Vertical2;
			this.reg = new TU8();
			this.value = new TU16();
		}

		public SetCcdRegister_Request(CcdSensor sensor, TU8 reg, TU16 value)
		{
			this.sensor = sensor;
			this.reg = reg;
			this.value = value;
		}
	#endregion constructors

	#region DeviceRequest<SetCcdRegister_Request>

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return SetCcdRegister_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetCcdRegister"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			// Every message in this file returns 0 here.
			get { return (TU16)0; }
		}


		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Marshalls the object into the BinaryWriter stream.
		/// </summary>
		/// <param name="writer">Stream to marshall the object into.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				CalrivoSerializeRoot.WriteEnum<CcdSensor>(this.sensor, writer);
				this.reg.ToBinaryStream(writer);
				this.value.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Un-marshalls the object from the BinaryReader.
		/// </summary>
		/// <param name="reader">>Stream to un-marshall the object from.</param>
		/// <param name="count">Number of bytes in the stream.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// The cast is needed because ReadEnum's return value is cast to CcdSensor before
				// it is stored.
				this.sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				Brimeto.Types.Globals.UnPack(reader, out this.reg);
				Brimeto.Types.Globals.UnPack(reader, out this.value);
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.RemainingBits;
				throw;
			}
		}
	#endregion DeviceRequest<SetCcdRegister_Request>
	}
	#endregion Request SetCcdRegister

	#region Response type: SetCcdRegister
	/// <summary>
	/// For the test mostly:
	/// Set a register in the ccd, we need this for fpga operations
	/// </summary>
	[Response]
	[Description("Sets a register in the ccd,")]
	public class SetCcdRegister_Response : DeviceResponse<SetCcdRegister_Response>
	{
	/// <summary>
	/// The response carries no payload. Both ToBinaryStream and ParseBinaryStream in this class
	/// handle an empty body.
	/// </summary>
	public const byte Id = 0x01;

		
	#region constructors

		public SetCcdRegister_Response()
		{
		}
	#endregion constructors

	#region DeviceRequest<SetCcdRegister_Response>

		[Browsable(false)]
		public override byte Func_Id
		{
			// Returns the request's Id so that the response matches the request it answers.
			get { return SetCcdRegister_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetCcdRegister"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)0; }
		}


		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Marshalls the object into the BinaryWriter stream.
		/// </summary>
		/// <param name="writer">Stream to marshall the object into.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// Nothing is written, so the message body is empty.
			try
			{

			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Un-marshalls the object from the BinaryReader.
		/// </summary>
		/// <param name="reader">>Stream to un-marshall the object from.</param>
		/// <param name="count">Number of bytes in the stream.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// An empty body always parses successfully.
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.RemainingBits;
				throw;
			}
		}
	#endregion DeviceRequest<SetCcdRegister_Response>
	}
	#endregion Response SetCcdRegister

	#region Request type: GetCcdRegister
	/// <summary>
	/// For the test mostly:
	/// Reads out a register value from the ccd.
	/// </summary>
	[Request]
	[Description("Reads out a register value from the ccd.")]
	public class GetCcdRegister_Request : DeviceRequest<GetCcdRegister_Request>
	{
	/// <summary>
	/// Reads the register given by Reg on the sensor given by Sensor. The response sends these two
	/// fields back with the value.
	/// </summary>
	public const byte Id = 0x02;

	#region properties
		private CcdSensor sensor;
		[Description(null)]
		public CcdSensor Sensor
		{
		get { return sensor; }
		set { sensor = value; }
		}

		private TU8 reg;
		[Description("Register in the ccd.")]
		public TU8 Reg
		{
		get { return reg; }
		set { reg = value; }
		}

	#endregion properties

	#region constructors

		public GetCcdRegister_Request()
		{
			this.sensor = CcdSensor.Vertical2;
			this.reg = new TU8();
		}

		public GetCcdRegister_Request(CcdSensor sensor, TU8 reg)
		{
			this.sensor = sensor;
			this.reg = reg;
		}
	#endregion constructors

	#region DeviceRequest<GetCcdRegister_Request>

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return GetCcdRegister_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetCcdRegister"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)0; }
		}


		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Marshalls the object into the BinaryWriter stream.
		/// </summary>
		/// <param name="writer">Stream to marshall the object into.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				// Writes the sensor first, then the register. ParseBinaryStream reads in the same
				// order.
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(this.sensor, writer);
				this.reg.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Un-marshalls the object from the BinaryReader.
		/// </summary>
		/// <param name="reader">>Stream to un-marshall the object from.</param>
		/// <param name="count">Number of bytes in the stream.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				Brimeto.Types.Globals.UnPack(reader, out this.reg);
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.RemainingBits;
				throw;
			}
		}
	#endregion DeviceRequest<GetCcdRegister_Request>
	}
	#endregion Request GetCcdRegister

	#region Response type: GetCcdRegister
	/// <summary>
	/// For the test mostly:
	/// Reads out a register value from the ccd.
	/// </summary>
	[Response]
	[Description("Reads out a register value from the ccd.")]
	public class GetCcdRegister_Response : DeviceResponse<GetCcdRegister_Response>
	{
	/// <summary>
	/// Shares its Id with GetCcdRegister_Request.
	/// </summary>
	public const byte Id = 0x02;

	#region properties
		private CcdSensor sensor;
		[Description(null)]
		public CcdSensor Sensor
		{
		get { return sensor; }
		set { sensor = value; }
		}

		private TU8 reg;
		[Description(null)]
		public TU8 Reg
		{
		get { return reg; }
		set { reg = value; }
		}

		/// <summary>
		/// As in the request, the field is named value, so the setter writes this.value.
		/// </summary>
		private TU16 value;
		[Description(null)]
		public TU16 Value
		{
		get { return value; }
		set { this.value = value; }
		}

	#endregion properties

	#region constructors

		public GetCcdRegister_Response()
		{
			this.sensor = CcdSensor.Vertical2;
			this.reg = new TU8();
			this.value = new TU16();
		}

		public GetCcdRegister_Response(CcdSensor sensor, TU8 reg, TU16 value)
		{
			this.sensor = sensor;
			this.reg = reg;
			this.value = value;
		}
	#endregion constructors

	#region DeviceRequest<GetCcdRegister_Response>

		[Browsable(false)]
		public override byte Func_Id
		{
			// Returns the request's Id so that the response matches the request it answers.
			get { return GetCcdRegister_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetCcdRegister"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)0; }
		}


		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Marshalls the object into the BinaryWriter stream.
		/// </summary>
		/// <param name="writer">Stream to marshall the object into.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				// The reply repeats the sensor and register before the value, so each value can be
				// matched to the register it came from.
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(this.sensor, writer);
				this.reg.ToBinaryStream(writer);
				this.value.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Un-marshalls the object from the BinaryReader.
		/// </summary>
		/// <param name="reader">>Stream to un-marshall the object from.</param>
		/// <param name="count">Number of bytes in the stream.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Must read sensor, register and value in the same order that ToBinaryStream
				// writes them.
				this.sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				Brimeto.Types.Globals.UnPack(reader, out this.reg);
				Brimeto.Types.Globals.UnPack(reader, out this.value);
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.RemainingBits;
				throw;
			}
		}
	#endregion DeviceRequest<GetCcdRegister_Response>
	}
	#endregion Response GetCcdRegister

	#region Request type: ReadLine
	/// <summary>
	/// For the test mostly:
	/// Reads one line of an ccd.
	/// </summary>
	[Request]
	[Description("Reads one line of an ccd.")]
	public class ReadLine_Request : DeviceRequest<ReadLine_Request>
	{
	/// <summary>
	/// Shares its Id with ReadLine_Response.
	/// </summary>
	public const byte Id = 0x03;

	#region properties
		private CcdSensor sensor;
		[Description("Chosen sensor.")]
		public CcdSensor Sensor
		{
		get { return sensor; }
		set { sensor = value; }
		}

		/// <summary>
		/// The description gives the row range as 1 to 480. Values outside that range are not
		/// checked here.
		/// </summary>
		private TU16 lineNo;
		[Description("Sensosr row (1--480)")]
		public TU16 LineNo
		{
		get { return lineNo; }
		set { lineNo = value; }
		}

	#endregion properties

	#region constructors

		public ReadLine_Request()
		{
			this.sensor = CcdSensor.Vertical2;
			this.lineNo = new TU16();
		}

		public ReadLine_Request(CcdSensor sensor, TU16 lineNo)
		{
			this.sensor = sensor;
			this.lineNo = lineNo;
		}
	#endregion constructors

	#region DeviceRequest<ReadLine_Request>

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return ReadLine_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "ReadLine"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)0; }
		}


		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Marshalls the object into the BinaryWriter stream.
		/// </summary>
		/// <param name="writer">Stream to marshall the object into.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				CalrivoSerializeRoot.WriteEnum<CcdSensor>(this.sensor, writer);
				// Written after the sensor. ParseBinaryStream reads in the same order.
				this.lineNo.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Un-marshalls the object from the BinaryReader.
		/// </summary>
		/// <param name="reader">>Stream to un-marshall the object from.</param>
		/// <param name="count">Number of bytes in the stream.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				// The row number is read after the sensor.
				Brimeto.Types.Globals.UnPack(reader, out this.lineNo);
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.RemainingBits;
				throw;
			}
		}
	#endregion DeviceRequest<ReadLine_Request>
	}
	#endregion Request ReadLine

	#region Response type: ReadLine
	/// <summary>
	/// For the test mostly:
	/// Reads one line of an ccd.
	/// </summary>
	[Response]
	[Description("Reads one line of an ccd.")]
	public class ReadLine_Response : DeviceResponse<ReadLine_Response>
	{
	/// <summary>
	/// Shares its Id with ReadLine_Request.
	/// </summary>
	public const byte Id = 0x03;

	#region properties
		/// <summary>
		/// The description gives 512 pixels per line. The size read from the stream is not checked
		/// here.
		/// </summary>
		private SensorRow line;
		[Description("A line with 512 pixels.")]
		public SensorRow Line
		{
		get { return line; }
		set { line = value; }
		}

	#endregion properties

	#region constructors

		public ReadLine_Response()
		{
			this.line = new SensorRow();
		}

		public ReadLine_Response(SensorRow line)
		{
			this.line = line;
		}
	#endregion constructors

	#region DeviceRequest<ReadLine_Response>

		[Browsable(false)]
		public override byte Func_Id
		{
			// Returns the request's Id so that the response matches the request it answers.
			get { return ReadLine_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "ReadLine"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)0; }
		}


		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Marshalls the object into the BinaryWriter stream.
		/// </summary>
		/// <param name="writer">Stream to marshall the object into.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				// The whole body is the serialized row.
				this.line.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Un-marshalls the object from the BinaryReader.
		/// </summary>
		/// <param name="reader">>Stream to un-marshall the object from.</param>
		/// <param name="count">Number of bytes in the stream.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Brimeto.Types.Globals.UnPack(reader, out this.line);
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.RemainingBits;
				throw;
			}
		}
	#endregion DeviceRequest<ReadLine_Response>
	}
	#endregion Response ReadLine

	#region Request type: ReadPicture
	/// <summary>
	/// Read all pixles from the ccd.
	/// We will get one CcdLine-event from each line of the sensor.
	/// </summary>
	[Request]
	[Description("Read all pixles from the ccd. \nWe will get one CcdLine-event from each line of the sensor.")]
	public class ReadPicture_Request : DeviceRequest<ReadPicture_Request>
	{
	/// <summary>
	/// Shares its Id with the BadFineLine event, 0x04.
	/// </summary>
	public const byte Id = 0x04;

	#region properties
		private CcdSensor sensor;
		[Description(null)]
		public CcdSensor Sensor
		{
		get { return sensor; }
		set { sensor = value; }
		}

	#endregion properties

	#region constructors

		public ReadPicture_Request()
		{
			this.sensor = CcdSensor.Vertical2;
		}

		public ReadPicture_Request(CcdSensor sensor)
		{
			this.sensor = sensor;
		}
	#endregion constructors

	#region DeviceRequest<ReadPicture_Request>

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return ReadPicture_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "ReadPicture"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)0; }
		}


		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Marshalls the object into the BinaryWriter stream.
		/// </summary>
		/// <param name="writer">Stream to marshall the object into.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				// Only the sensor is sent. The pixel data comes back as separate events, not in
				// the response.
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(this.sensor, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Un-marshalls the object from the BinaryReader.
		/// </summary>
		/// <param name="reader">>Stream to un-marshall the object from.</param>
		/// <param name="count">Number of bytes in the stream.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.RemainingBits;
				throw;
			}
		}
	#endregion DeviceRequest<ReadPicture_Request>
	}
	#endregion Request ReadPicture

	#region Response type: ReadPicture
	/// <summary>
	/// Read all pixles from the ccd.
	/// We will get one CcdLine-event from each line of the sensor.
	/// </summary>
	[Response]
	[Description("Read all pixles from the ccd. \nWe will get one CcdLine-event from each line of the sensor.")]
	public class ReadPicture_Response : DeviceResponse<ReadPicture_Response>
	{
	/// <summary>
	/// The response carries no payload. The lines of the picture are delivered as events instead.
	/// </summary>
	public const byte Id = 0x04;

		
	#region constructors

		public ReadPicture_Response()
		{
		}
	#endregion constructors

	#region DeviceRequest<ReadPicture_Response>

		[Browsable(false)]
		public override byte Func_Id
		{
			// Returns the request's Id so that the response matches the request it answers.
			get { return ReadPicture_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "ReadPicture"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)0; }
		}


		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Marshalls the object into the BinaryWriter stream.
		/// </summary>
		/// <param name="writer">Stream to marshall the object into.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// Nothing is written, so the message body is empty.
			try
			{

			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Un-marshalls the object from the BinaryReader.
		/// </summary>
		/// <param name="reader">>Stream to un-marshall the object from.</param>
		/// <param name="count">Number of bytes in the stream.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.RemainingBits;
				throw;
			}
		}
	#endregion DeviceRequest<ReadPicture_Response>
	}
	#endregion Response ReadPicture

	#region Request type: StartFpga
	/// <summary>
	/// Start the fpga, first of all do nothihn more.
	/// </summary>
	[Request]
	public class StartFpga_Request : DeviceRequest<StartFpga_Request>
	{
	/// <summary>
	/// Shares its Id with the CompeareCoarse event, 0x05.
	/// </summary>
	public const byte Id = 0x05;

		
	#region constructors

		public StartFpga_Request()
		{
		}
	#endregion constructors

	#region DeviceRequest<StartFpga_Request>

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return StartFpga_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "StartFpga"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)0; }
		}


		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Marshalls the object into the BinaryWriter stream.
		/// </summary>
		/// <param name="writer">Stream to marshall the object into.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// Nothing is written, so the request body is empty.
			try
			{

			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Un-marshalls the object from the BinaryReader.
		/// </summary>
		/// <param name="reader">>Stream to un-marshall the object from.</param>
		/// <param name="count">Number of bytes in the stream.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// An empty body always parses successfully.
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.RemainingBits;
				throw;
			}
		}
	#endregion DeviceRequest<StartFpga_Request>
	}
	#endregion Request StartFpga

	#region Response type: StartFpga
	/// <summary>
	/// Start the fpga, first of all do nothihn more.
	/// </summary>
	[Response]
	public class StartFpga_Response : DeviceResponse<StartFpga_Response>
	{
	public const byte Id = 0x05;

		
	#region constructors

		public StartFpga_Response()
		{
		}
	#endregion constructors

	#region DeviceRequest<StartFpga_Response>

		[Browsable(false)]
		public override byte Func_Id
		{
			// Returns the request's Id so that the response matches the request it answers.
			get { return StartFpga_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "StartFpga"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)0; }
		}


		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Marshalls the object into the BinaryWriter stream.
		/// </summary>
		/// <param name="writer">Stream to marshall the object into.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// Nothing is written, so the message body is empty.
			try
			{

			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Un-marshalls the object from the BinaryReader.
		/// </summary>
		/// <param name="reader">>Stream to un-marshall the object from.</param>
		/// <param name="count">Number of bytes in the stream.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// An empty body always parses successfully.
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.RemainingBits;
				throw;
			}
		}
	#endregion DeviceRequest<StartFpga_Response>
	}
	#endregion Response StartFpga

	#region Request type: CalcCoarseAngle
	/// <summary>
	/// For the test mostly:
	/// Get the corse position of the node.
	/// </summary>
	[Request]
	public class CalcCoarseAngle_Request : DeviceRequest<CalcCoarseAngle_Request>
	{
	/// <summary>
	/// No response class with this Id is defined in this file.
	/// </summary>
	public const byte Id = 0x06;

	#region properties
		private CcdSensor sensor;
		[Description(null)]
		public CcdSensor Sensor
		{
		get { return sensor; }
		set { sensor = value; }
		}

		private TU16 lineNo;
		[Description(null)]
		public TU16 LineNo
		{
		get { return lineNo; }
		set { lineNo = value; }
		}

		/// <summary>
		/// A new TBool is the default, so the flag starts at that type's initial value unless the
		/// constructor sets it.
		/// </summary>
		private TBool peakFromFpga;
		[Description(null)]
		public TBool PeakFromFpga
		{
		get { return peakFromFpga; }
		set { peakFromFpga = value; }
		}

	#endregion properties

	#region constructors

		public CalcCoarseAngle_Request()
		{
			this.sensor = CcdSensor.Vertical2;
			this.lineNo = new TU16();
			this.peakFromFpga = new TBool();
		}

		public CalcCoarseAngle_Request(CcdSensor sensor, TU16 lineNo, TBool peakFromFpga)
		{
			this.sensor = sensor;
			this.lineNo = lineNo;
			this.peakFromFpga = peakFromFpga;
		}
	#endregion constructors

	#region DeviceRequest<CalcCoarseAngle_Request>

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return CalcCoarseAngle_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "CalcCoarseAngle"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)0; }
		}


		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Marshalls the object into the BinaryWriter stream.
		/// </summary>
		/// <param name="writer">Stream to marshall the object into.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{

				// Byte order is sensor, line number, then the flag. ParseBinaryStream must read in
				// the same order.
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(this.sensor, writer);
				this.lineNo.ToBinaryStream(writer);
				this.peakFromFpga.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Un-marshalls the object from the BinaryReader.
		/// </summary>
		/// <param name="reader">>Stream to un-marshall the object from.</param>
		/// <param name="count">Number of bytes in the stream.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Reads the fields in the same order that ToBinaryStream writes them.
				this.sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				Brimeto.Types.Globals.UnPack(reader, out this.lineNo);
				Brimeto.Types.Globals.UnPack(reader, out this.peakFromFpga);
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.RemainingBits;
				throw;
			}
		}
	#endregion DeviceRequest<CalcCoarseAngle_Request>
	}
	#endregion Request CalcCoarseAngle
}
