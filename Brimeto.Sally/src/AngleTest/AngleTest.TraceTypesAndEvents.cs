/*
 * Defines angle-test trace records and server events that travel as binary messages. Each
 * DeviceValueType carries a ushort TypeId, and each DeviceEventFromServer carries a byte Id, a
 * name and an interface id of 12. Every class writes its fields with ToBinaryStream in declaration
 * order and reads them back with ParseBinaryStream in that same order, so the two methods must
 * change together or later fields read the wrong bytes. Parsing sets the inherited Parsed status
 * to Ok on success, or to Error before rethrowing. The value types also compare field by field in
 * Equals and in the == and != operators, and they hash to a constant.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Start-up record tagged 3078. It holds the sensor enum, two CoarseData records, seven TU32
	/// and two TS32 values, and a ResonForSensorData code, all serialized as one unit.
	/// </summary>
	[DataAttribute]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TraceSensorStartUp : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. The four value types here use consecutive tags from 3078 to 3081.
		/// </summary>
		public const ushort TypeId = 3078;
		private CcdSensor sensor;
		private CoarseData firstCoarseData;
		private CoarseData secondCoarseData;
		private TU32 samleBetweenCoarse;
		private TU32 approxSpeed;
		private TU32 timeToFirstFine;
		private TU32 speed;
		private TS32 sin;
		private TS32 cos;
		private TU32 fineAngle;
		private TU32 fineLineNo;
		private TU32 absAngle;
		private ResonForSensorData reasonForDebug;

		/// <summary>
		/// Gives every field a fresh instance so that Equals and ToBinaryStream can call into each
		/// field without null checks. The sensor starts as Vertical2, and the reason starts as the
		/// enum's zero value.
		/// </summary>
		public TraceSensorStartUp()
		{
			this.sensor = CcdSensor.Vertical2;
			this.firstCoarseData = new Brimeto.Sally.AngleTest.CoarseData();
			this.secondCoarseData = new Brimeto.Sally.AngleTest.CoarseData();
			this.samleBetweenCoarse = new TU32();
			this.approxSpeed = new TU32();
			this.timeToFirstFine = new TU32();
			this.speed = new TU32();
			this.sin = new TS32();
			this.cos = new TS32();
			this.fineAngle = new TU32();
			this.fineLineNo = new TU32();
			this.absAngle = new TU32();
			this.reasonForDebug = (ResonForSensorData)0;
		}
		/// <summary>
		/// Chains to the default constructor and then overwrites every field, so the fresh defaults
		/// are discarded. Arguments are stored exactly as passed; a null argument leaves a null
		/// field that Equals and ToBinaryStream would later dereference.
		/// </summary>
		public TraceSensorStartUp(CcdSensor sensor, Brimeto.Sally.AngleTest.CoarseData firstCoarseData, Brimeto.Sally.AngleTest.CoarseData secondCoarseData, TU32 samleBetweenCoarse, TU32 approxSpeed, TU32 timeToFirstFine, TU32 speed, TS32 sin, TS32 cos, TU32 fineAngle, TU32 fineLineNo, TU32 absAngle, Brimeto.Sally.AngleTest.ResonForSensorData reasonForDebug) :
			this()
		{
			this.sensor = sensor;
			this.firstCoarseData = firstCoarseData;
			this.secondCoarseData = secondCoarseData;
			this.samleBetweenCoarse = samleBetweenCoarse;
			this.approxSpeed = approxSpeed;
			this.timeToFirstFine = timeToFirstFine;
			this.speed = speed;
			this.sin = sin;
			this.cos = cos;
			this.fineAngle = fineAngle;
			this.fineLineNo = fineLineNo;
			this.absAngle = absAngle;
			this.reasonForDebug = reasonForDebug;
		}

		/// <summary>
		/// The setters store the value as given. A null CoarseData, TU32 or TS32 set through them
		/// makes Equals and ToBinaryStream throw once they reach that field.
		/// </summary>
		[Description("Sensor for startup.")]
		public CcdSensor Sensor
		{
			get { return sensor; }
			set { this.sensor = value; }
		}

		[Description("Data for the first coarse calculation.")]
		public CoarseData FirstCoarseData
		{
			get { return firstCoarseData; }
			set { this.firstCoarseData = value; }
		}

		[Description("Data for the second carse calculation.")]
		public CoarseData SecondCoarseData
		{
			get { return secondCoarseData; }
			set { this.secondCoarseData = value; }
		}

		[Description("Time between the two coarse readings. Use to calulate a approx speed.")]
		public TU32 SamleBetweenCoarse
		{
			get { return samleBetweenCoarse; }
			set { this.samleBetweenCoarse = value; }
		}

		[Description("Speed based on change in the two coarse calculations.")]
		public TU32 ApproxSpeed
		{
			get { return approxSpeed; }
			set { this.approxSpeed = value; }
		}

		[Description("Time from the last coarse to the first fine-valid.")]
		public TU32 TimeToFirstFine
		{
			get { return timeToFirstFine; }
			set { this.timeToFirstFine = value; }
		}

		[Description("The first calculated speed based on fin data.")]
		public TU32 Speed
		{
			get { return speed; }
			set { this.speed = value; }
		}

		[Description("First valid sin.")]
		public TS32 Sin
		{
			get { return sin; }
			set { this.sin = value; }
		}

		[Description("First valid cos.")]
		public TS32 Cos
		{
			get { return cos; }
			set { this.cos = value; }
		}

		[Description(null)]
		public TU32 FineAngle
		{
			get { return fineAngle; }
			set { this.fineAngle = value; }
		}

		[Description(null)]
		public TU32 FineLineNo
		{
			get { return fineLineNo; }
			set { this.fineLineNo = value; }
		}

		[Description(null)]
		public TU32 AbsAngle
		{
			get { return absAngle; }
			set { this.absAngle = value; }
		}

		[Description(null)]
		public ResonForSensorData ReasonForDebug
		{
			get { return reasonForDebug; }
			set { this.reasonForDebug = value; }
		}

		#region Implementation of DeviceValueType
		public override ushort Type_Id
		{ get { return TypeId; } }

		// TraceSensorStartUp-------------------------------------------
		public override int GetHashCode() { return 0; }

		// TraceSensorStartUp-------------------------------------------
		public override bool Equals(object obj)
		{
			// Only an object of exactly this type is compared field by field, in declaration
			// order, stopping at the first mismatch. Because GetHashCode returns 0 for every
			// instance, equal objects always hash alike, even after setters change fields.
			if(obj == null)
				return false;
			if(obj.GetType() == typeof(TraceSensorStartUp))
			{
				TraceSensorStartUp a = (TraceSensorStartUp)obj;
				// Each field of this instance is the receiver of Equals, so it must be non-null.
				// The other instance's field is passed as the argument.
				if(sensor.Equals(a.sensor) == false)
					return false;
				if(firstCoarseData.Equals(a.firstCoarseData) == false)
					return false;
				if(secondCoarseData.Equals(a.secondCoarseData) == false)
					return false;
				if(samleBetweenCoarse.Equals(a.samleBetweenCoarse) == false)
					return false;
				if(approxSpeed.Equals(a.approxSpeed) == false)
					return false;
				if(timeToFirstFine.Equals(a.timeToFirstFine) == false)
					return false;
				if(speed.Equals(a.speed) == false)
					return false;
				if(sin.Equals(a.sin) == false)
					return false;
				if(cos.Equals(a.cos) == false)
					return false;
				if(fineAngle.Equals(a.fineAngle) == false)
					return false;
				if(fineLineNo.Equals(a.fineLineNo) == false)
					return false;
				if(absAngle.Equals(a.absAngle) == false)
					return false;
				if(reasonForDebug.Equals(a.reasonForDebug) == false)
					return false;
				return true;
			}
			// Reached for a non-null object of any other type, including a subclass, so the result
			// rests on the base class's Equals.
			return base.Equals (obj);
		}

		// TraceSensorStartUp-------------------------------------------
		public static bool operator == (TraceSensorStartUp a, TraceSensorStartUp b)
		{
			// Two nulls count as equal, and a null left side with a non-null right side is
			// unequal. Otherwise Equals decides, and it returns false for a null right side. For
			// example, x == null with x non-null reaches Equals(null) and yields false.
			if(((object)a == null)&&((object)b == null))
				return true;
			if((object)a == null)
				return false;
			return a.Equals(b);
		}

		// TraceSensorStartUp-------------------------------------------
		public static bool operator != (TraceSensorStartUp a, TraceSensorStartUp b)
		{	return !(a == b); }

		// TraceSensorStartUp:ToBinaryStream ----------------------------
		public override void ToBinaryStream(BinaryWriter writer) 
		{
			// This write order is the wire layout: sensor, first and second coarse data, the nine
			// numeric fields, then the reason. The catch only rethrows, so a writer failure
			// reaches the caller unchanged, possibly after part of the record was already written.
			try
			{
				// Enums go through CalrivoSerializeRoot instead of a ToBinaryStream of their own.
				// ParseBinaryStream reads them back with the matching ReadEnum.
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(sensor, writer);
				firstCoarseData.ToBinaryStream(writer);
				secondCoarseData.ToBinaryStream(writer);
				samleBetweenCoarse.ToBinaryStream(writer);
				approxSpeed.ToBinaryStream(writer);
				timeToFirstFine.ToBinaryStream(writer);
				speed.ToBinaryStream(writer);
				sin.ToBinaryStream(writer);
				cos.ToBinaryStream(writer);
				fineAngle.ToBinaryStream(writer);
				fineLineNo.ToBinaryStream(writer);
				absAngle.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<ResonForSensorData>(reasonForDebug, writer);
			}
			catch(Exception)
			{
				throw;
			}
		}
		// TraceSensorStartUp:ParseBinaryStream -------------------------
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			// Must mirror ToBinaryStream field for field. Reordering either side shifts every
			// later field onto the wrong bytes.
			try
			{
				sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				// UnPack assigns the field through the out parameter, replacing whatever the
				// constructor placed there.
				Globals.UnPack<CoarseData>(reader, out firstCoarseData);
				Globals.UnPack<CoarseData>(reader, out secondCoarseData);
				Globals.UnPack<TU32>(reader, out samleBetweenCoarse);
				Globals.UnPack<TU32>(reader, out approxSpeed);
				Globals.UnPack<TU32>(reader, out timeToFirstFine);
				Globals.UnPack<TU32>(reader, out speed);
				Globals.UnPack<TS32>(reader, out sin);
				Globals.UnPack<TS32>(reader, out cos);
				Globals.UnPack<TU32>(reader, out fineAngle);
				Globals.UnPack<TU32>(reader, out fineLineNo);
				Globals.UnPack<TU32>(reader, out absAngle);
				reasonForDebug = (ResonForSensorData)CalrivoSerializeRoot.ReadEnum<ResonForSensorData>(reader);
				// Set only after the last field is read, so Ok means the whole record was
				// consumed.
				Parsed = ParsedStatus.Ok;
			}
			catch(Exception)
			{
				// On failure the status becomes Error. Fields read before the failure keep their
				// new values, leaving a partly updated object, and the exception is rethrown to
				// the caller.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Record tagged 3079 that pairs two TU32 values, CoarseAngle and Angle. It follows the same
	/// equality and serialization pattern as TraceSensorStartUp.
	/// </summary>
	[DataAttribute]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CompeareCoarseData : DeviceValueType
	{
		public const ushort TypeId = 3079;
		private TU32 coarseAngle;
		private TU32 angle;

		/// <summary>
		/// Fresh instances let Equals and ToBinaryStream run on a newly built object.
		/// </summary>
		public CompeareCoarseData()
		{
			this.coarseAngle = new TU32();
			this.angle = new TU32();
		}
		/// <summary>
		/// Overwrites the defaults from this(), storing the arguments as passed, nulls included.
		/// </summary>
		public CompeareCoarseData(TU32 coarseAngle, TU32 angle) :
			this()
		{
			this.coarseAngle = coarseAngle;
			this.angle = angle;
		}

		[Description(null)]
		public TU32 CoarseAngle
		{
			get { return coarseAngle; }
			set { this.coarseAngle = value; }
		}

		[Description(null)]
		public TU32 Angle
		{
			get { return angle; }
			set { this.angle = value; }
		}

		#region Implementation of DeviceValueType
		public override ushort Type_Id
		{ get { return TypeId; } }

		// CompeareCoarseData-------------------------------------------
		public override int GetHashCode() { return 0; }

		// CompeareCoarseData-------------------------------------------
		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			// Compares coarseAngle and then angle, only for an exact type match; any other type
			// falls through to base.Equals.
			if(obj.GetType() == typeof(CompeareCoarseData))
			{
				CompeareCoarseData a = (CompeareCoarseData)obj;
				if(coarseAngle.Equals(a.coarseAngle) == false)
					return false;
				if(angle.Equals(a.angle) == false)
					return false;
				return true;
			}
			return base.Equals (obj);
		}

		// CompeareCoarseData-------------------------------------------
		public static bool operator == (CompeareCoarseData a, CompeareCoarseData b)
		{
			// Same null handling as the TraceSensorStartUp operator: two nulls are equal, a null
			// left side alone is not.
			if(((object)a == null)&&((object)b == null))
				return true;
			if((object)a == null)
				return false;
			return a.Equals(b);
		}

		// CompeareCoarseData-------------------------------------------
		public static bool operator != (CompeareCoarseData a, CompeareCoarseData b)
		{	return !(a == b); }

		// CompeareCoarseData:ToBinaryStream ----------------------------
		public override void ToBinaryStream(BinaryWriter writer) 
		{
			try
			{
				// Layout is coarseAngle followed by angle, which ParseBinaryStream reads back in
				// that order.
				coarseAngle.ToBinaryStream(writer);
				angle.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}
		// CompeareCoarseData:ParseBinaryStream -------------------------
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU32>(reader, out coarseAngle);
				Globals.UnPack<TU32>(reader, out angle);
				// Reached only when both values were unpacked.
				Parsed = ParsedStatus.Ok;
			}
			catch(Exception)
			{
				// An earlier field may already be replaced when Error is set; the exception still
				// propagates.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Record tagged 3080 with no fields, so it writes and reads nothing and only its TypeId
	/// distinguishes it.
	/// </summary>
	[DataAttribute]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CompeareSpeedData : DeviceValueType
	{
		public const ushort TypeId = 3080;

		public CompeareSpeedData()
		{
		}

		#region Implementation of DeviceValueType
		public override ushort Type_Id
		{ get { return TypeId; } }

		// CompeareSpeedData-------------------------------------------
		public override int GetHashCode() { return 0; }

		// CompeareSpeedData-------------------------------------------
		public override bool Equals(object obj)
		{
			// With no fields to compare, any non-null object, including another CompeareSpeedData,
			// is judged by base.Equals.
			if(obj == null)
				return false;
			return base.Equals (obj);
		}

		// CompeareSpeedData-------------------------------------------
		public static bool operator == (CompeareSpeedData a, CompeareSpeedData b)
		{
			if(((object)a == null)&&((object)b == null))
				return true;
			if((object)a == null)
				return false;
			return a.Equals(b);
		}

		// CompeareSpeedData-------------------------------------------
		public static bool operator != (CompeareSpeedData a, CompeareSpeedData b)
		{	return !(a == b); }

		// CompeareSpeedData:ToBinaryStream ----------------------------
		public override void ToBinaryStream(BinaryWriter writer) 
		{
			// Empty body: the record adds no bytes to the stream.
			try
			{
			}
			catch(Exception)
			{
				throw;
			}
		}
		// CompeareSpeedData:ParseBinaryStream -------------------------
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reports Ok without touching reader, so the stream position is left where it was.
				Parsed = ParsedStatus.Ok;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Record tagged 3081 holding a TU32 angle and a TS32 correction for it.
	/// </summary>
	[DataAttribute]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AngleCorr : DeviceValueType
	{
		public const ushort TypeId = 3081;
		private TU32 angle;
		private TS32 correction;

		/// <summary>
		/// Fresh instances so that equality and writing work on a newly built object.
		/// </summary>
		public AngleCorr()
		{
			this.angle = new TU32();
			this.correction = new TS32();
		}
		/// <summary>
		/// Stores both arguments as passed, replacing the defaults from this().
		/// </summary>
		public AngleCorr(TU32 angle, TS32 correction) :
			this()
		{
			this.angle = angle;
			this.correction = correction;
		}

		[Description("Angle before correction.")]
		public TU32 Angle
		{
			get { return angle; }
			set { this.angle = value; }
		}

		[Description("Interpolated correction from variable Pcs::HorAngleCorrTable")]
		public TS32 Correction
		{
			get { return correction; }
			set { this.correction = value; }
		}

		#region Implementation of DeviceValueType
		public override ushort Type_Id
		{ get { return TypeId; } }

		// AngleCorr-------------------------------------------
		public override int GetHashCode() { return 0; }

		// AngleCorr-------------------------------------------
		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			if(obj.GetType() == typeof(AngleCorr))
			{
				AngleCorr a = (AngleCorr)obj;
				// Compares angle and then correction, only for an exact type match.
				if(angle.Equals(a.angle) == false)
					return false;
				if(correction.Equals(a.correction) == false)
					return false;
				return true;
			}
			return base.Equals (obj);
		}

		// AngleCorr-------------------------------------------
		public static bool operator == (AngleCorr a, AngleCorr b)
		{
			if(((object)a == null)&&((object)b == null))
				return true;
			if((object)a == null)
				return false;
			return a.Equals(b);
		}

		// AngleCorr-------------------------------------------
		public static bool operator != (AngleCorr a, AngleCorr b)
		{	return !(a == b); }

		// AngleCorr:ToBinaryStream ----------------------------
		public override void ToBinaryStream(BinaryWriter writer) 
		{
			try
			{
				// Wire layout is angle then correction, read back in the same order.
				angle.ToBinaryStream(writer);
				correction.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}
		// AngleCorr:ParseBinaryStream -------------------------
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU32>(reader, out angle);
				Globals.UnPack<TS32>(reader, out correction);
				// Ok only after both fields are unpacked.
				Parsed = ParsedStatus.Ok;
			}
			catch(Exception)
			{
				// Fields read before a failure keep their new values; the exception is rethrown.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	// Start up
	[DeviceEvent]
	public class CcdLine_Event : DeviceEventFromServer<CcdLine_Event>
	{
		/// <summary>
		/// Func_Id of this event. The event ids here are 12, 120, 121, 122, 1, 3 and 2, one per
		/// class, while every class returns 12 as Func_InterfaceId.
		/// </summary>
		public const byte Id = 12;

		private SensorRow line;

		#region Conctructors
		/// <summary>
		/// Starts with an empty SensorRow so that ToBinaryStream has an object to call on.
		/// </summary>
		public CcdLine_Event()
		{
			this.line = new Brimeto.Sally.AngleTest.SensorRow();
		}
		/// <summary>
		/// Replaces the default row with the argument as passed.
		/// </summary>
		public CcdLine_Event(SensorRow line) :
			this()
		{
			this.line = line;
		}
		#endregion

		[Description("All pixels from one line on the sensor.")]
		public SensorRow Line
		{
			get { return line; }
			set { this.line = value; }
		}

		#region Implementation of DeviceEventFromServer
		/// <summary>
		/// Browsable(false) hides the id, name and interface id from property grids. IsInternal is
		/// fixed at false.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{ get { return Id; } }

		[DefaultValue(false)]
		public override bool IsInternal
		{ get { return false; } }

		[Browsable(false)]
		public override string Func_Name
		{ get { return "CcdLine"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId
		{ get { return 12; } }

		// CcdLine_Event:ToBinaryStream ----------------------------
		public override void ToBinaryStream(BinaryWriter writer) 
		{
			try
			{
				// The event body is exactly the SensorRow's own encoding.
				line.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}
		// CcdLine_Event:ParseBinaryStream -------------------------
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The row is replaced through the out parameter, and Ok follows only if it
				// unpacked.
				Globals.UnPack<SensorRow>(reader, out line);
				Parsed = ParsedStatus.Ok;
			}
			catch(Exception)
			{
				// Error is recorded before rethrow so the status reflects the failed read.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	// Start up
	[DeviceEvent]
	public class FineAngle_Event : DeviceEventFromServer<FineAngle_Event>
	{
		/// <summary>
		/// Func_Id of the fine-angle event.
		/// </summary>
		public const byte Id = 120;

		/// <summary>
		/// Stored as a TArray so it can serialize itself. The FineAngles[] property compiles only
		/// because implicit conversions exist in both directions between TArray&lt;FineAngles&gt;
		/// and FineAngles[].
		/// </summary>
		private TArray<FineAngles> incAngles;

		#region Conctructors
		public FineAngle_Event()
		{
			// An empty TArray gives ToBinaryStream something to write on a default-built event.
			this.incAngles = new TArray<FineAngles>();
		}
		public FineAngle_Event(TArray<FineAngles> incAngles) :
			this()
		{
			this.incAngles = incAngles;
		}
		#endregion

		[Description("Fine angles from both sensors in one axis.")]
		public FineAngles[] IncAngles
		{
			get { return incAngles; }
			set { this.incAngles = value; }
		}

		#region Implementation of DeviceEventFromServer
		[Browsable(false)]
		public override byte Func_Id
		{ get { return Id; } }

		[DefaultValue(false)]
		public override bool IsInternal
		{ get { return false; } }

		[Browsable(false)]
		public override string Func_Name
		{ get { return "FineAngle"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId
		{ get { return 12; } }

		// FineAngle_Event:ToBinaryStream ----------------------------
		public override void ToBinaryStream(BinaryWriter writer) 
		{
			try
			{
				// The array writes itself, so this event's layout is exactly the TArray layout.
				incAngles.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}
		// FineAngle_Event:ParseBinaryStream -------------------------
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Replaces the whole array through the out parameter.
				Globals.UnPack<TArray<FineAngles>>(reader, out incAngles);
				Parsed = ParsedStatus.Ok;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	// Start up
	[DeviceEvent]
	public class CoarseAngle_Event : DeviceEventFromServer<CoarseAngle_Event>
	{
		/// <summary>
		/// Func_Id of the coarse-angle event.
		/// </summary>
		public const byte Id = 121;

		/// <summary>
		/// Held as a TArray and exposed as CoarseAngles[] through implicit conversions in both
		/// directions.
		/// </summary>
		private TArray<CoarseAngles> absAngles;

		#region Conctructors
		public CoarseAngle_Event()
		{
			this.absAngles = new TArray<CoarseAngles>();
		}
		public CoarseAngle_Event(TArray<CoarseAngles> absAngles) :
			this()
		{
			this.absAngles = absAngles;
		}
		#endregion

		[Description("Coarse angles from both sensors in one axis.")]
		public CoarseAngles[] AbsAngles
		{
			get { return absAngles; }
			set { this.absAngles = value; }
		}

		#region Implementation of DeviceEventFromServer
		[Browsable(false)]
		public override byte Func_Id
		{ get { return Id; } }

		[DefaultValue(false)]
		public override bool IsInternal
		{ get { return false; } }

		[Browsable(false)]
		public override string Func_Name
		{ get { return "CoarseAngle"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId
		{ get { return 12; } }

		// CoarseAngle_Event:ToBinaryStream ----------------------------
		public override void ToBinaryStream(BinaryWriter writer) 
		{
			try
			{
				// Layout is the TArray encoding and nothing else.
				absAngles.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}
		// CoarseAngle_Event:ParseBinaryStream -------------------------
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Parsed becomes Ok only after the array is unpacked.
				Globals.UnPack<TArray<CoarseAngles>>(reader, out absAngles);
				Parsed = ParsedStatus.Ok;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	[DeviceEvent]
	public class Angle_Event : DeviceEventFromServer<Angle_Event>
	{
		/// <summary>
		/// Func_Id of the angle event.
		/// </summary>
		public const byte Id = 122;
		/// <summary>
		/// Held as a TArray and exposed as Angles[] through implicit conversions in both
		/// directions.
		/// </summary>
		private TArray<Angles> angle;

		#region Conctructors
		public Angle_Event()
		{
			this.angle = new TArray<Angles>();
		}
		public Angle_Event(TArray<Angles> angle) :
			this()
		{
			this.angle = angle;
		}
		#endregion

		[Description(null)]
		public Angles[] Angle
		{
			get { return angle; }
			set { this.angle = value; }
		}

		#region Implementation of DeviceEventFromServer
		[Browsable(false)]
		public override byte Func_Id
		{ get { return Id; } }

		[DefaultValue(false)]
		public override bool IsInternal
		{ get { return false; } }

		[Browsable(false)]
		public override string Func_Name
		{ get { return "Angle"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId
		{ get { return 12; } }

		// Angle_Event:ToBinaryStream ----------------------------
		public override void ToBinaryStream(BinaryWriter writer) 
		{
			try
			{
				// Layout is the TArray encoding alone.
				angle.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}
		// Angle_Event:ParseBinaryStream -------------------------
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The array is replaced through the out parameter; Error is set before rethrow on
				// failure.
				Globals.UnPack<TArray<Angles>>(reader, out angle);
				Parsed = ParsedStatus.Ok;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	[DeviceEvent]
	public class CheckCoarse_Event : DeviceEventFromServer<CheckCoarse_Event>
	{
		/// <summary>
		/// Func_Id of the coarse-check event.
		/// </summary>
		public const byte Id = 1;
		/// <summary>
		/// Held as a TArray and exposed as CoarsePeak[] through implicit conversions in both
		/// directions.
		/// </summary>
		private TArray<CoarsePeak> peakData;

		public CheckCoarse_Event()
		{
			this.peakData = new TArray<CoarsePeak>();
		}
		public CheckCoarse_Event(TArray<CoarsePeak> peakData) :
			this()
		{
			this.peakData = peakData;
		}

		[Description(null)]
		public CoarsePeak[] PeakData
		{
			get { return peakData; }
			set { this.peakData = value; }
		}

		#region Implementation of DeviceEventFromServer
		[Browsable(false)]
		public override byte Func_Id
		{ get { return Id; } }

		[DefaultValue(false)]
		public override bool IsInternal
		{ get { return false; } }

		[Browsable(false)]
		public override string Func_Name
		{ get { return "CheckCoarse"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId
		{ get { return 12; } }

		// CheckCoarse_Event:ToBinaryStream ----------------------------
		public override void ToBinaryStream(BinaryWriter writer) 
		{
			try
			{
				// Writes the peak array as the whole body.
				peakData.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}
		// CheckCoarse_Event:ParseBinaryStream -------------------------
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Ok follows only a completed unpack of the array.
				Globals.UnPack<TArray<CoarsePeak>>(reader, out peakData);
				Parsed = ParsedStatus.Ok;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	[DeviceEvent]
	public class CheckFine_Event : DeviceEventFromServer<CheckFine_Event>
	{
		/// <summary>
		/// Func_Id of the fine-check event.
		/// </summary>
		public const byte Id = 3;

		/// <summary>
		/// Held as a TArray and exposed as FineData[] through implicit conversions in both
		/// directions.
		/// </summary>
		private TArray<FineData> fineCheckData;

		public CheckFine_Event()
		{
			this.fineCheckData = new TArray<FineData>();
		}
		public CheckFine_Event(TArray<FineData> fineCheckData) :
			this()
		{
			this.fineCheckData = fineCheckData;
		}

		[Description(null)]
		public FineData[] FineCheckData
		{
			get { return fineCheckData; }
			set { this.fineCheckData = value; }
		}

		#region Implementation of DeviceEventFromServer
		[Browsable(false)]
		public override byte Func_Id
		{ get { return Id; } }

		[DefaultValue(false)]
		public override bool IsInternal
		{ get { return false; } }

		[Browsable(false)]
		public override string Func_Name
		{ get { return "CheckFine"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId
		{ get { return 12; } }

		// CheckFine_Event:ToBinaryStream ----------------------------
		public override void ToBinaryStream(BinaryWriter writer) 
		{
			try
			{
				// Writes the fine data array as the whole body.
				fineCheckData.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}
		// CheckFine_Event:ParseBinaryStream -------------------------
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The array is replaced through the out parameter before Ok is set.
				Globals.UnPack<TArray<FineData>>(reader, out fineCheckData);
				Parsed = ParsedStatus.Ok;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	[DeviceEvent]
	public class CheckArctg_Event : DeviceEventFromServer<CheckArctg_Event>
	{
		/// <summary>
		/// Func_Id of the arctangent-check event.
		/// </summary>
		public const byte Id = 2;

		/// <summary>
		/// Held as a TArray and exposed as ArctgCalc[] through implicit conversions in both
		/// directions.
		/// </summary>
		private TArray<ArctgCalc> arctgArr;

		public CheckArctg_Event()
		{
			this.arctgArr = new TArray<ArctgCalc>();
		}
		public CheckArctg_Event(TArray<ArctgCalc> arctgArr) :
			this()
		{
			this.arctgArr = arctgArr;
		}

		[Description(null)]
		public ArctgCalc[] ArctgArr
		{
			get { return arctgArr; }
			set { this.arctgArr = value; }
		}

		#region Implementation of DeviceEventFromServer
		[Browsable(false)]
		public override byte Func_Id
		{ get { return Id; } }

		[DefaultValue(false)]
		public override bool IsInternal
		{ get { return false; } }

		[Browsable(false)]
		public override string Func_Name
		{ get { return "CheckArctg"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId
		{ get { return 12; } }

		// CheckArctg_Event:ToBinaryStream ----------------------------
		public override void ToBinaryStream(BinaryWriter writer) 
		{
			try
			{
				// The body is the TArray encoding alone, matching the single read in
				// ParseBinaryStream.
				arctgArr.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}
		// CheckArctg_Event:ParseBinaryStream -------------------------
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Replaces the array through the out parameter; Ok follows only on success.
				Globals.UnPack<TArray<ArctgCalc>>(reader, out arctgArr);
				Parsed = ParsedStatus.Ok;
			}
			catch(Exception)
			{
				// Error is recorded before the exception propagates to the caller.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}
}
