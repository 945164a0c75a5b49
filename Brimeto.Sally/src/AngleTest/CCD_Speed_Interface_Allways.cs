/*
 * Defines request/response message pairs for nine device functions, all on interface 12 with a
 * default timeout of zero. A request writes its parameters to a BinaryWriter in ToBinaryStream,
 * and ParseBinaryStream rebuilds them from a BinaryReader in the same field order. Each response
 * takes its Func_Id from the constant of its request class, so both halves of a pair report the
 * same id, name and interface. Five requests and one response carry fields. The rest have empty
 * payloads: they write nothing and mark themselves parsed without reading. Every parse sets Parsed
 * to OK after its last field, or sets it to Failed and rethrows the exception.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Request half of CoarseMonitoring. Its payload is the On flag followed by the Frequence
	/// value, and CoarseMonitoring_Response below shares its id 37, its name and interface 12.
	/// </summary>
	[Description("Turn on/off monitoring  of all sensors.")]
	[Request]
	public class CoarseMonitoring_Request : DeviceRequest<CoarseMonitoring_Request>
	{
		/// <summary>
		/// Function id for this pair. CoarseMonitoring_Response.Func_Id reads this constant, so
		/// changing it moves both halves, while the response's own Id constant has to be kept equal
		/// by hand.
		/// </summary>
		public const byte Id = 37;	

		/// <summary>
		/// First field on the wire. ParseBinaryStream replaces it with the value it unpacks.
		/// </summary>
		TBool on;
		[Description("Turn the check on/off.")]
		public TBool On
		{
			get { return on; }
			set { on = value; }
		}
		TU32 frequence;
		/// <summary>
		/// The value goes out unchanged, with no scaling in this code. By the description text, 25
		/// would mean one sensor is revisited every 100 ms (25 * 4).
		/// </summary>
		[Description("How often we will check a sensor in ms. Each sensor will be checked with an intervall of frequense*4 .\nIf 0 - do theck so often you can.")]
		public TU32 Frequence
		{
			get { return frequence; }
			set { frequence = value; }
		}

		#region Constructor
		/// <summary>
		/// Gives both fields fresh default-constructed values, so ToBinaryStream has something to
		/// write before either property is set.
		/// </summary>
		public CoarseMonitoring_Request()
		{
			on = new TBool();
			frequence = new TU32();
		}
		/// <summary>
		/// Stores the given values as they are, without any range or null check.
		/// </summary>
		public CoarseMonitoring_Request(TBool on, TU32 frequence)
		{
			this.on = on;
			this.frequence = frequence;
		}
		#endregion
		#region Property
		/// <summary>
		/// DefaultValue(false) matches the constant getter, so designers such as a PropertyGrid
		/// treat the value as unchanged. The same pairing repeats in every class in this file.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			// Casting the byte constant keeps the value 37. The response half returns this same
			// constant.
			get { return (byte)Brimeto.Sally.AngleTest.CoarseMonitoring_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "CoarseMonitoring"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			// Interface number 12 is returned by every request and response here, which places all
			// nine functions under one device interface.
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			// A UInt16 zero becomes a TU16 through a conversion that TU16 must define. Every class
			// in this file returns zero here.
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		/// <summary>
		/// Writes On, then Frequence: the TBool encoding followed directly by the TU32 encoding.
		/// ParseBinaryStream must read in this same order, or each value lands in the wrong field.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				on.ToBinaryStream(writer);
				frequence.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				// A bare throw rethrows the original exception with its stack trace, so a writer
				// failure reaches the caller unchanged.
				throw;
			}
		}
		/// <summary>
		/// Reads On, then Frequence, from the reader's current position, mirroring ToBinaryStream.
		/// Each field is overwritten as soon as its value is unpacked.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out on);
				Globals.UnPack(reader, out frequence);
				// Set only after both unpacks return, so OK means the whole payload was consumed.
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				// If the second unpack throws, on already holds the newly read value while Parsed
				// reports Failed. Field values after a failed parse are therefore a mix of old and
				// new.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// The reply to CoarseMonitoring carries no data. It only has to be matched by id 37 and
	/// parsed.
	/// </summary>
	[Description("Turn on/off monitoring  of all sensors.")]
	[Response]
	public class CoarseMonitoring_Response : DeviceResponse<CoarseMonitoring_Response>
	{
		public const byte Id = 37;	

		#region Constructor
		public CoarseMonitoring_Response()
		{
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			// Uses the request's constant rather than this class's own Id, so Func_Id always
			// agrees with the request half.
			get { return (byte)CoarseMonitoring_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "CoarseMonitoring"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		/// <summary>
		/// The empty try writes zero bytes, so this response's payload is empty.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Nothing is taken from reader, so any bytes present stay in the stream. Parsing
				// an empty payload always ends in OK.
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Request for StartCompeareCoarse, id 38. Its only payload is the sensor enum, encoded by
	/// CalrivoSerializeRoot.
	/// </summary>
	[Request]
	public class StartCompeareCoarse_Request : DeviceRequest<StartCompeareCoarse_Request>
	{
		public const byte Id = 38;	

		/// <summary>
		/// The sensor this request is sent for. It goes on the wire through the enum helpers rather
		/// than a T-type ToBinaryStream.
		/// </summary>
		CcdSensor sensor;
		[Description(null)]
		public CcdSensor Sensor
		{
			get { return sensor; }
			set { sensor = value; }
		}

		#region Constructor
		/// <summary>
		/// Without an argument, the request targets CcdSensor.Vertical2.
		/// </summary>
		public StartCompeareCoarse_Request()
		{
			sensor = CcdSensor.Vertical2;
		}
		public StartCompeareCoarse_Request(CcdSensor sensor)
		{
			this.sensor = sensor;
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)Brimeto.Sally.AngleTest.StartCompeareCoarse_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "StartCompeareCoarse"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// CalrivoSerializeRoot.WriteEnum chooses the enum encoding. ReadEnum in
				// ParseBinaryStream must use the same encoding for a value to survive a round
				// trip.
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(sensor, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// The result of ReadEnum is cast back to CcdSensor. In C#, that cast alone does
				// not check that the number is a declared member of the enum.
				sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Empty-payload reply for StartCompeareCoarse. Its Func_Id of 38 comes from the request class.
	/// </summary>
	[Response]
	public class StartCompeareCoarse_Response : DeviceResponse<StartCompeareCoarse_Response>
	{
		public const byte Id = 38;	

		#region Constructor
		public StartCompeareCoarse_Response()
		{
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)StartCompeareCoarse_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "StartCompeareCoarse"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// StopCompeareCoarse, id 39, has no parameters in either direction. Request and response both
	/// serialize to an empty payload.
	/// </summary>
	[Request]
	public class StopCompeareCoarse_Request : DeviceRequest<StopCompeareCoarse_Request>
	{
		public const byte Id = 39;	

		#region Constructor
		public StopCompeareCoarse_Request()
		{
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)StopCompeareCoarse_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "StopCompeareCoarse"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	[Response]
	public class StopCompeareCoarse_Response : DeviceResponse<StopCompeareCoarse_Response>
	{
		/// <summary>
		/// Must stay equal to StopCompeareCoarse_Request.Id, which Func_Id uses instead.
		/// </summary>
		public const byte Id = 39;	

		#region Constructor
		public StopCompeareCoarse_Response()
		{
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)StopCompeareCoarse_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "StopCompeareCoarse"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// StartCompeareSpeed uses id 11, outside the 37–45 range of the other functions here. Its
	/// payload is the same single sensor enum as StartCompeareCoarse_Request.
	/// </summary>
	[Request]
	public class StartCompeareSpeed_Request : DeviceRequest<StartCompeareSpeed_Request>
	{
		public const byte Id = 11;	

		CcdSensor sensor;
		[Description(null)]
		public CcdSensor Sensor
		{
			get { return sensor; }
			set { sensor = value; }
		}

		#region Constructor
		public StartCompeareSpeed_Request()
		{
			// The same Vertical2 default as StartCompeareCoarse_Request.
			sensor = CcdSensor.Vertical2;
		}
		public StartCompeareSpeed_Request(CcdSensor sensor)
		{
			this.sensor = sensor;
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)Brimeto.Sally.AngleTest.StartCompeareSpeed_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "StartCompeareSpeed"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The single enum is the whole payload. Parsing reads it back with the matching
				// ReadEnum.
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(sensor, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Empty reply for StartCompeareSpeed. It matches its request through id 11.
	/// </summary>
	[Response]
	public class StartCompeareSpeed_Response : DeviceResponse<StartCompeareSpeed_Response>
	{
		public const byte Id = 11;	

		#region Constructor
		public StartCompeareSpeed_Response()
		{
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)StartCompeareSpeed_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "StartCompeareSpeed"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// StopCompeareSpeed, id 40, carries no parameters. Both halves write and read nothing.
	/// </summary>
	[Request]
	public class StopCompeareSpeed_Request : DeviceRequest<StopCompeareSpeed_Request>
	{
		public const byte Id = 40;	

		#region Constructor
		public StopCompeareSpeed_Request()
		{
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)StopCompeareSpeed_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "StopCompeareSpeed"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	[Response]
	public class StopCompeareSpeed_Response : DeviceResponse<StopCompeareSpeed_Response>
	{
		/// <summary>
		/// Must stay equal to StopCompeareSpeed_Request.Id, which Func_Id uses instead.
		/// </summary>
		public const byte Id = 40;	

		#region Constructor
		public StopCompeareSpeed_Response()
		{
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)StopCompeareSpeed_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "StopCompeareSpeed"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// SetAngleOffset, id 41. The payload is the sensor enum followed by the NoLines count as a
	/// TU16.
	/// </summary>
	[Description("Add an error to the angle.")]
	[Request]
	public class SetAngleOffset_Request : DeviceRequest<SetAngleOffset_Request>
	{
		public const byte Id = 41;	

		CcdSensor sensor;
		[Description(null)]
		public CcdSensor Sensor
		{
			get { return sensor; }
			set { sensor = value; }
		}
		/// <summary>
		/// Second field on the wire, after the sensor enum.
		/// </summary>
		TU16 noLines;
		[Description("Number of verical fine-lines.")]
		public TU16 NoLines
		{
			get { return noLines; }
			set { noLines = value; }
		}

		#region Constructor
		/// <summary>
		/// Defaults to sensor Vertical2 and a default-constructed TU16 line count.
		/// </summary>
		public SetAngleOffset_Request()
		{
			sensor = CcdSensor.Vertical2;
			noLines = new TU16();
		}
		public SetAngleOffset_Request(CcdSensor sensor, TU16 noLines)
		{
			this.sensor = sensor;
			this.noLines = noLines;
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)Brimeto.Sally.AngleTest.SetAngleOffset_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetAngleOffset"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		/// <summary>
		/// Layout: the enum as WriteEnum encodes it, then the TU16. Swapping these two lines breaks
		/// the match with ParseBinaryStream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(sensor, writer);
				noLines.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Reads in the same order as ToBinaryStream. If the TU16 unpack then fails, sensor
				// already holds the new value while Parsed becomes Failed.
				sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				Globals.UnPack(reader, out noLines);
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Empty reply for SetAngleOffset, matched by id 41.
	/// </summary>
	[Description("Add an error to the angle.")]
	[Response]
	public class SetAngleOffset_Response : DeviceResponse<SetAngleOffset_Response>
	{
		public const byte Id = 41;	

		#region Constructor
		public SetAngleOffset_Response()
		{
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)SetAngleOffset_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetAngleOffset"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// SetExposureTime, id 42. The payload is one TU16 holding the time in SYSCLK cycles, per its
	/// description, and it is sent without conversion.
	/// </summary>
	[Description("Sets the exposure time in fpga.")]
	[Request]
	public class SetExposureTime_Request : DeviceRequest<SetExposureTime_Request>
	{
		public const byte Id = 42;	

		TU16 time;
		[Description("Time in fpga cykles SYSCLK.")]
		public TU16 Time
		{
			get { return time; }
			set { time = value; }
		}

		#region Constructor
		public SetExposureTime_Request()
		{
			time = new TU16();
		}
		public SetExposureTime_Request(TU16 time)
		{
			this.time = time;
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)SetExposureTime_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetExposureTime"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The TU16 encoding is the entire payload.
				time.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// One unpack makes up the whole parse. A failure leaves Parsed as Failed and
				// rethrows.
				Globals.UnPack(reader, out time);
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Empty reply for SetExposureTime, matched by id 42.
	/// </summary>
	[Description("Sets the exposure time in fpga.")]
	[Response]
	public class SetExposureTime_Response : DeviceResponse<SetExposureTime_Response>
	{
		public const byte Id = 42;	

		#region Constructor
		public SetExposureTime_Response()
		{
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)SetExposureTime_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetExposureTime"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// ReadCheckSum, id 45. The request carries nothing, and both checksums arrive in
	/// ReadCheckSum_Response.
	/// </summary>
	[Description("Read checksum calculated of fpga and pcs. Should be same value if ok.")]
	[Request]
	public class ReadCheckSum_Request : DeviceRequest<ReadCheckSum_Request>
	{
		public const byte Id = 45;	

		#region Constructor
		public ReadCheckSum_Request()
		{
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)ReadCheckSum_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "ReadCheckSum"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Carries two TU16 checksums: FromWeim first, then Calculated. The class description expects
	/// them to match, but nothing in this class compares them, so any check is left to the caller.
	/// </summary>
	[Description("Read checksum calculated of fpga and pcs. Should be same value if ok.")]
	[Response]
	public class ReadCheckSum_Response : DeviceResponse<ReadCheckSum_Response>
	{
		public const byte Id = 45;	

		/// <summary>
		/// First checksum on the wire.
		/// </summary>
		TU16 fromWeim;
		[Description("Checksum calculated by fpga.")]
		public TU16 FromWeim
		{
			get { return fromWeim; }
			set { fromWeim = value; }
		}
		/// <summary>
		/// Second checksum on the wire, read only after FromWeim.
		/// </summary>
		TU16 calculated;
		[Description("Calculated checksum from angledata in weim. Addr 0-15.")]
		public TU16 Calculated
		{
			get { return calculated; }
			set { calculated = value; }
		}

		#region Constructor
		/// <summary>
		/// Starts both checksums as default-constructed TU16 values until a parse fills them.
		/// </summary>
		public ReadCheckSum_Response()
		{
			fromWeim = new TU16();
			calculated = new TU16();
		}
		public ReadCheckSum_Response(TU16 fromWeim, TU16 calculated)
		{
			this.fromWeim = fromWeim;
			this.calculated = calculated;
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)ReadCheckSum_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "ReadCheckSum"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// Writes FromWeim, then Calculated. The order must match ParseBinaryStream and the
				// order in which the values arrive from the device.
				fromWeim.ToBinaryStream(writer);
				calculated.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Reads FromWeim, then Calculated. If the second unpack fails, fromWeim is already
				// replaced while Parsed is Failed, so neither value should be compared after a
				// failure.
				Globals.UnPack(reader, out fromWeim);
				Globals.UnPack(reader, out calculated);
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// DisableFpgaCheckSum, id 44. The request has an empty payload, and so does its response.
	/// </summary>
	[Description("Disable checksum calculation in fpga. ")]
	[Request]
	public class DisableFpgaCheckSum_Request : DeviceRequest<DisableFpgaCheckSum_Request>
	{
		public const byte Id = 44;	

		#region Constructor
		public DisableFpgaCheckSum_Request()
		{
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)DisableFpgaCheckSum_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "DisableFpgaCheckSum"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Empty reply for DisableFpgaCheckSum. Its Func_Id comes from the request's id 44.
	/// </summary>
	[Description("Disable checksum calculation in fpga. ")]
	[Response]
	public class DisableFpgaCheckSum_Response : DeviceResponse<DisableFpgaCheckSum_Response>
	{
		public const byte Id = 44;	

		#region Constructor
		public DisableFpgaCheckSum_Response()
		{
		}
		#endregion
		#region Property
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)DisableFpgaCheckSum_Request.Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "DisableFpgaCheckSum"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 12; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (UInt16)0; }
		}
		#endregion
		#region Methodes
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

}
