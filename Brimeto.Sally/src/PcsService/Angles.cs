/*
 * Carries sensor angle readings, dirt-test results, fine-line calibration results and commutation
 * calibration data between a device server and its clients as binary messages. Three value types
 * derive from DeviceValueType and are tagged by a TypeId. Seven events derive from
 * DeviceEventFromServer and are tagged by a Func_Id under interface id 36. Every type writes its
 * fields in a fixed order in ToBinaryStream and reads them back in the same order in
 * ParseBinaryStream, so the two methods of a type must always change together. Parsing sets Parsed
 * to Ok only after every field is read, and sets it to ErrorWithParse before rethrowing any
 * failure.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.Pcs;
using Brimeto.Sally.AngleTest;

namespace Brimeto.Sally.PcsService
{
	#region Value classes

	/// <summary>
	/// Summary of the fine dirt test for one sensor: a pass flag and three TU16 amplitude figures.
	/// DirtTestFineResult_Event embeds two of these, so this class's layout appears twice inside
	/// that event's payload.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	[Data]
	public class SensorSignalResult : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id to tag this value type. SensorAngles and CommutationAngle return
		/// 0x2406 and 0x0301 instead.
		/// </summary>
		public const ushort TypeId = 0x2405;

		private TBool dirtTestResult;
		private TU16 meanSignalAmplitude;
		private TU16 stdSignalAmplitude;
		private TU16 sineAmplitude;

		/// <summary>
		/// Starts each field as a new, empty wrapper, so a freshly built instance can be serialized
		/// or compared at once.
		/// </summary>
		public SensorSignalResult()
		{
			this.dirtTestResult = new TBool();
			this.meanSignalAmplitude = new TU16();
			this.stdSignalAmplitude = new TU16();
			this.sineAmplitude = new TU16();
		}

		/// <summary>
		/// Takes the four values in the same order in which they go onto the wire.
		/// </summary>
		public SensorSignalResult(TBool dirtTestResult, TU16 meanSignalAmplitude, TU16 stdSignalAmplitude, TU16 sineAmplitude)
		{
			this.dirtTestResult = dirtTestResult;
			this.meanSignalAmplitude = meanSignalAmplitude;
			this.stdSignalAmplitude = stdSignalAmplitude;
			this.sineAmplitude = sineAmplitude;
		}

		#region Public properties

		/// <summary>
		/// Tells if the dirt test on fine line is passed. 
		/// </summary>
		[Description( "Tells if the dirt test on fine line is passed." )]
		public TBool DirtTestResult
		{
			get { return dirtTestResult; }
			set { dirtTestResult = value; }
		}

		/// <summary>
		/// Mean value for signal amplitude. 
		/// </summary>
		[Description( "Mean value for signal amplitude." )]
		public TU16 MeanSignalAmplitude
		{
			get { return meanSignalAmplitude; }
			set { meanSignalAmplitude = value; }
		}

		/// <summary>
		/// Std for signal amplitude. 
		/// </summary>
		[Description( "Std for signal amplitude." )]
		public TU16 StdSignalAmplitude
		{
			get { return stdSignalAmplitude; }
			set { stdSignalAmplitude = value; }
		}

		[Description( null )]
		public TU16 SineAmplitude
		{
			get { return sineAmplitude; }
			set { sineAmplitude = value; }
		}

		#endregion

		#region DeviceValueType

		/// <summary>
		/// Returns the TypeId constant as the identity this instance reports to the DeviceValueType
		/// base.
		/// </summary>
		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}

		#endregion
		/// <summary>
		/// Returns the same value for every instance. This stays consistent with the field-wise
		/// Equals even after the settable fields change, but hash-based collections must then fall
		/// back to Equals for every entry.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Compares field by field only when obj is exactly a SensorSignalResult. A subclass
		/// instance goes to base.Equals instead, and null is never equal.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj == null ) { return false; }
			if ( obj.GetType() == typeof( SensorSignalResult ) )
			{
				SensorSignalResult i_compareTo = ( SensorSignalResult )obj;
				// Stops at the first field that differs. Each field is compared through its own
				// wrapper Equals, so equality here depends on those types.
				if ( !this.dirtTestResult.Equals( i_compareTo.dirtTestResult ) ) { return false; }
				if ( !this.meanSignalAmplitude.Equals( i_compareTo.meanSignalAmplitude ) ) { return false; }
				if ( !this.stdSignalAmplitude.Equals( i_compareTo.stdSignalAmplitude ) ) { return false; }
				if ( !this.sineAmplitude.Equals( i_compareTo.sineAmplitude ) ) { return false; }
				return true;
			}
			else { return base.Equals( obj ); }
		}

		/// <summary>
		/// Casts to object so the null checks do not call this operator again. Two nulls are equal,
		/// and a null left side is unequal to any non-null right side. Otherwise Equals decides,
		/// and it returns false for a null right side.
		/// </summary>
		public static bool operator ==( SensorSignalResult a, SensorSignalResult b )
		{
			if ( ( object )a == null && ( object )b == null ) { return true; }
			if ( ( object )a == null ) { return false; }
			return a.Equals( ( object )b );
		}


		/// <summary>
		/// Defined as the exact negation of ==, so the two operators never disagree.
		/// </summary>
		public static bool operator !=( SensorSignalResult a, SensorSignalResult b )
		{
			return !( a == b );
		}

		/// <summary>Writes class content to BinaryWriter</summary>
		public override void ToBinaryStream( BinaryWriter writer )
		{
			// Writes the fields in the order dirt flag, mean, std, sine. ParseBinaryStream reads
			// that same order, so reordering one without the other shifts every later field.
			try
			{
				this.dirtTestResult.ToBinaryStream( writer );
				this.meanSignalAmplitude.ToBinaryStream( writer );
				this.stdSignalAmplitude.ToBinaryStream( writer );
				this.sineAmplitude.ToBinaryStream( writer );
			}
			catch ( Exception )
			{
				// A bare throw rethrows, so the caller sees the original exception and stack
				// trace. Writing sets no status on failure.
				throw;
			}
		}

		/// <summary>
		/// Load class content from the binary stream specified in the parameter
		/// </summary>
		/// <param name="reader">Binary stream</param>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			// Reads each field through Globals.UnPack in write order. If a read fails partway, the
			// fields read before it already hold new values and the later fields keep their old
			// ones.
			try
			{
				Globals.UnPack( reader, out this.dirtTestResult );
				Globals.UnPack( reader, out this.meanSignalAmplitude );
				Globals.UnPack( reader, out this.stdSignalAmplitude );
				Globals.UnPack( reader, out this.sineAmplitude );
				// Set only after all four fields are read, so a partial read never reports
				// success.
				Parsed = ParsedStatus.Ok;
			}
			catch ( Exception )
			{
				// Records the failed parse before rethrowing, so code that catches the exception
				// can still read the status from this object.
				Parsed = ParsedStatus.ErrorWithParse;
				throw;
			}
		}
	}



	/// <summary>
	/// A class holding a single line from both tls sensors
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	[Data]
	public class SensorAngles : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id to tag this pair of sensor angles.
		/// </summary>
		public const ushort TypeId = 0x2406;

		private TD64 angleS1;
		private TD64 angleS2;

		/// <summary>
		/// Both angles start as empty TD64 wrappers, so a new instance serializes without further
		/// setup.
		/// </summary>
		public SensorAngles()
		{
			this.angleS1 = new TD64();
			this.angleS2 = new TD64();
		}

		public SensorAngles(TD64 angleS1, TD64 angleS2)
		{
			this.angleS1 = angleS1;
			this.angleS2 = angleS2;
		}

		#region Public properties

		/// <summary>
		/// Angle from sensor 1. 
		/// </summary>
		[Description( "Angle from sensor 1." )]
		public TD64 AngleS1
		{
			get { return angleS1; }
			set { angleS1 = value; }
		}



		/// <summary>
		/// Angle from sensor 2. 
		/// </summary>
		[Description( "Angle from sensor 2." )]
		public TD64 AngleS2
		{
			get { return angleS2; }
			set { angleS2 = value; }
		}

		#endregion

		#region DeviceValueType

		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}

		#endregion
		/// <summary>
		/// Same constant hash as the other value types here: it stays consistent with Equals, but
		/// every instance lands in one bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Same rule as SensorSignalResult.Equals: an exact type match is required, then both
		/// angles are compared in order. Other types go to base.Equals.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj == null ) { return false; }
			if ( obj.GetType() == typeof( SensorAngles ) )
			{
				SensorAngles i_compareTo = ( SensorAngles )obj;
				if ( !this.angleS1.Equals( i_compareTo.angleS1 ) ) { return false; }
				if ( !this.angleS2.Equals( i_compareTo.angleS2 ) ) { return false; }
				return true;
			}
			else { return base.Equals( obj ); }
		}

		/// <summary>
		/// Two nulls are equal, and a null left side loses to anything else. Otherwise the
		/// comparison falls to Equals.
		/// </summary>
		public static bool operator ==( SensorAngles a, SensorAngles b )
		{
			if ( ( object )a == null && ( object )b == null ) { return true; }
			if ( ( object )a == null ) { return false; }
			return a.Equals( ( object )b );
		}


		public static bool operator !=( SensorAngles a, SensorAngles b )
		{
			return !( a == b );
		}

		/// <summary>Writes class content to BinaryWriter</summary>
		public override void ToBinaryStream( BinaryWriter writer )
		{
			// The layout is angleS1 then angleS2, each a TD64. ParseBinaryStream must read them in
			// that order.
			try
			{
				this.angleS1.ToBinaryStream( writer );
				this.angleS2.ToBinaryStream( writer );
			}
			catch ( Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// Load class content from the binary stream specified in the parameter
		/// </summary>
		/// <param name="reader">Binary stream</param>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				// If reading angleS2 fails, angleS1 has already been replaced by its newly read
				// value.
				Globals.UnPack( reader, out this.angleS1 );
				Globals.UnPack( reader, out this.angleS2 );
				Parsed = ParsedStatus.Ok;
			}
			catch ( Exception )
			{
				Parsed = ParsedStatus.ErrorWithParse;
				throw;
			}
		}
	}

	/// <summary>
	/// Special solution to handle all values that is needed to be stored at commutation calibration.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	[Data]
	public class CommutationAngle : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id to tag the commutation calibration record.
		/// </summary>
		public const ushort TypeId = 0x0301;

		private TBool angleSet;
		private TU32 angleValue;
		private TS32 motorRotDir;

		/// <summary>
		/// Defaults to an unset record: flag false, angle 0 and direction 0.
		/// </summary>
		public CommutationAngle()
		{
			this.angleSet = new TBool( false );
			this.angleValue = new TU32( 0 );
			this.motorRotDir = new TS32( 0 );
		}

		/// <summary>
		/// Takes flag, angle and direction in the same order in which they are written.
		/// </summary>
		public CommutationAngle(TBool angleSet, TU32 angleValue, TS32 motorRotDir)
		{
			this.angleSet = angleSet;
			this.angleValue = angleValue;
			this.motorRotDir = motorRotDir;
		}

		#region Public properties

		[Description( "Bool value if this is to be used." )]
		public TBool AngleSet
		{
			get { return angleSet; }
			set { angleSet = value; }
		}

		[Description( "The commutation angle. A value from 0 to 1023." )]
		public TU32 AngleValue
		{
			get { return angleValue; }
			set { angleValue = value; }
		}

		[Description( "The rotation direction of the motor. Either -1 or 1." )]
		public TS32 MotorRotDir
		{
			get { return motorRotDir; }
			set { motorRotDir = value; }
		}

		#endregion

		#region DeviceValueType

		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}

		#endregion
		/// <summary>
		/// Constant hash, consistent with the field-wise Equals below.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// All three fields must match, including angleSet. Two records with equal angles but
		/// different flags therefore compare unequal.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj == null ) { return false; }
			if ( obj.GetType() == typeof( CommutationAngle ) )
			{
				CommutationAngle i_compareTo = ( CommutationAngle )obj;
				if ( !this.angleSet.Equals( i_compareTo.angleSet ) ) { return false; }
				if ( !this.angleValue.Equals( i_compareTo.angleValue ) ) { return false; }
				if ( !this.motorRotDir.Equals( i_compareTo.motorRotDir ) ) { return false; }
				return true;
			}
			else { return base.Equals( obj ); }
		}

		/// <summary>
		/// The null handling matches the other value types: both null is true, and a null left side
		/// is false.
		/// </summary>
		public static bool operator ==( CommutationAngle a, CommutationAngle b )
		{
			if ( ( object )a == null && ( object )b == null ) { return true; }
			if ( ( object )a == null ) { return false; }
			return a.Equals( ( object )b );
		}


		public static bool operator !=( CommutationAngle a, CommutationAngle b )
		{
			return !( a == b );
		}

		/// <summary>Writes class content to BinaryWriter</summary>
		public override void ToBinaryStream( BinaryWriter writer )
		{
			// The wire order is flag, angle, direction. ParseBinaryStream depends on exactly this
			// order.
			try
			{
				this.angleSet.ToBinaryStream( writer );
				this.angleValue.ToBinaryStream( writer );
				this.motorRotDir.ToBinaryStream( writer );
			}
			catch ( Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// Load class content from the binary stream specified in the parameter
		/// </summary>
		/// <param name="reader">Binary stream</param>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				// Reads in write order. A failure on a later field leaves the earlier fields
				// already overwritten.
				Globals.UnPack( reader, out this.angleSet );
				Globals.UnPack( reader, out this.angleValue );
				Globals.UnPack( reader, out this.motorRotDir );
				// Reached only when all three reads succeed.
				Parsed = ParsedStatus.Ok;
			}
			catch ( Exception )
			{
				Parsed = ParsedStatus.ErrorWithParse;
				throw;
			}
		}
	}


	#endregion

	#region Events

	/// <summary>
	/// Event carrying one SensorData object; the whole payload is that object's own binary form.
	/// </summary>
	[DeviceEvent]
	public class SensorOutput_Event : DeviceEventFromServer<SensorOutput_Event>
	{
		#region Private members

		/// <summary>
		/// Function id returned by Func_Id. Each event in this file uses a different id under the
		/// shared interface id 36.
		/// </summary>
		public const byte Id = 0x01;

		private SensorData sData;
		#endregion

		#region Public methods

		/// <summary>
		/// Creates an empty SensorData, so the event can be serialized before a payload is
		/// assigned.
		/// </summary>
		public SensorOutput_Event()
		{
			sData = new SensorData();
		}

		public SensorOutput_Event(SensorData sData)
		{
			this.sData = sData;
		}

		#endregion

		#region Abstract wrappers

		#region Public properties

		[Description( "Angles from each sensor." )]
		public SensorData SData
		{
			get { return sData; }
			set { sData = value; }
		}

		#endregion

		#region DeviceEvent

		[Browsable( false )]
		public override byte Func_Id
		{
			get { return SensorOutput_Event.Id; }
		}

		/// <summary>
		/// The getter always returns false, which matches the DefaultValue attribute, so property
		/// views show it as unchanged.
		/// </summary>
		[DefaultValue( false )]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable( false )]
		public override string Func_Name
		{
			get { return "SensorOutput"; }
		}

		/// <summary>
		/// Interface id 36, the same value returned by every event in this file.
		/// </summary>
		[Browsable( false )]
		public override byte Func_InterfaceId
		{
			get { return 36; }
		}

		#endregion

		#region Binary parsing

		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				// The payload is written by SensorData itself, so this event's layout follows that
				// type's layout.
				sData.ToBinaryStream( writer );
			}
			catch ( Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// Replaces sData with a newly unpacked object. On failure the status becomes
		/// ErrorWithParse and the exception propagates.
		/// </summary>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack( reader, out sData );
				Parsed = ParsedStatus.Ok;
			}
			catch ( Exception )
			{
				Parsed = ParsedStatus.ErrorWithParse;
				throw;
			}
		}
		#endregion

		#endregion
	}

	/// <summary>
	/// Event reporting a fine-line calibration for one sensor: the chosen line, the result of each
	/// checked line, and which sensor they belong to.
	/// </summary>
	[DeviceEvent]
	public class FineLineCalibrationResult_Event : DeviceEventFromServer<FineLineCalibrationResult_Event>
	{
		#region Private members

		public const byte Id = 0x02;

		private TU16 bestLine;
		private TArray<LineValue> lineResult;
		private Brimeto.Sally.AngleTest.CcdSensor sensor;
		#endregion

		#region Public methods


		/// <summary>
		/// The default sensor is Vertical2, so an event built without arguments names that sensor.
		/// </summary>
		public FineLineCalibrationResult_Event()
		{
			this.bestLine = new TU16();
			this.lineResult = new TArray<LineValue>();
			sensor = Brimeto.Sally.AngleTest.CcdSensor.Vertical2;
		}

		public FineLineCalibrationResult_Event(TU16 bestLine, TArray<LineValue> lineResult, Brimeto.Sally.AngleTest.CcdSensor sensor)
		{
			this.bestLine = bestLine;
			this.lineResult = lineResult;
			this.sensor = sensor;
		}

		#endregion

		#region Abstract wrappers

		#region Public properties

		[Description( "The line we will use for incremental calculation." )]
		public TU16 BestLine
		{
			get { return bestLine; }
			set { bestLine = value; }
		}

		[Description( "Result for all rows we have checked." )]
		public LineValue[] LineResult
		{
			// Converts between the stored TArray and a plain array through casts defined on
			// TArray. The setter replaces the stored TArray with the converted value.
			get { return (LineValue[])lineResult; }
			set { lineResult = (TArray<LineValue>)value; }
		}

		[Description( "One of our four sensors." )]
		public Brimeto.Sally.AngleTest.CcdSensor Sensor
		{
			get { return sensor; }
			set { sensor = value; }
		}

		#endregion

		#region DeviceEvent

		[Browsable( false )]
		public override byte Func_Id
		{
			get { return FineLineCalibrationResult_Event.Id; }
		}

		[DefaultValue( false )]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable( false )]
		public override string Func_Name
		{
			get { return "FineLineCalibrationResult"; }
		}

		[Browsable( false )]
		public override byte Func_InterfaceId
		{
			get { return 36; }
		}

		#endregion

		#region Binary parsing

		/// <summary>
		/// The layout is bestLine, then the line array, then the sensor enum written by WriteEnum.
		/// Here the enum comes last, while DirtTestCoarseResult_Event writes its enum first.
		/// </summary>
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				bestLine.ToBinaryStream( writer );
				lineResult.ToBinaryStream( writer );
				CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.AngleTest.CcdSensor>( sensor, writer );
			}
			catch ( Exception )
			{
				throw;
			}
		}

		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack( reader, out bestLine );
				Globals.UnPack( reader, out lineResult );
				// Runs after the array is read because the enum follows the array on the wire. The
				// ReadEnum result is cast back to CcdSensor.
				this.sensor = (Brimeto.Sally.AngleTest.CcdSensor)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.AngleTest.CcdSensor>( reader );
				Parsed = ParsedStatus.Ok;
			}
			catch ( Exception )
			{
				Parsed = ParsedStatus.ErrorWithParse;
				throw;
			}
		}

		#endregion


		#endregion
	}

	/// <summary>
	/// Event reporting one step of commutation calibration for a servo axis, with a status value
	/// and an added text.
	/// </summary>
	[DeviceEvent]
	public class CommutationCalibrationStatus_Event : DeviceEventFromServer<CommutationCalibrationStatus_Event>
	{
		#region Private members

		public const byte Id = 0x18;

		private Brimeto.Sally.Pcs.ServoAxis axis;
		private CommutationCalibrationStatus status;
		private TStringA info;
		#endregion

		#region Public methods


		/// <summary>
		/// Defaults to axis None, status Uninitialized and an empty TStringA.
		/// </summary>
		public CommutationCalibrationStatus_Event()
		{
			axis = Brimeto.Sally.Pcs.ServoAxis.None;
			status = CommutationCalibrationStatus.Uninitialized;
			info = new TStringA();
		}

		public CommutationCalibrationStatus_Event(Brimeto.Sally.Pcs.ServoAxis axis, CommutationCalibrationStatus status, TStringA info)
		{
			this.axis = axis;
			this.status = status;
			this.info = info;
		}

		#endregion

		#region Abstract wrappers

		#region Public properties

		[Description( "Axis for calibration." )]
		public Brimeto.Sally.Pcs.ServoAxis Axis
		{
			get { return axis; }
			set { axis = value; }
		}

		[Description( "Pending status." )]
		public CommutationCalibrationStatus Status
		{
			get { return status; }
			set { status = value; }
		}

		[Description( "Add info for this status." )]
		public TStringA Info
		{
			get { return info; }
			set { info = value; }
		}

		#endregion

		#region DeviceEvent

		[Browsable( false )]
		public override byte Func_Id
		{
			get { return CommutationCalibrationStatus_Event.Id; }
		}

		[DefaultValue( false )]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable( false )]
		public override string Func_Name
		{
			get { return "CommutationCalibrationStatus"; }
		}

		[Browsable( false )]
		public override byte Func_InterfaceId
		{
			get { return 36; }
		}

		#endregion

		#region Binary parsing

		/// <summary>
		/// Both enums go first, axis then status, each through WriteEnum, and the text follows.
		/// </summary>
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.Pcs.ServoAxis>( axis, writer );
				CalrivoSerializeRoot.WriteEnum<CommutationCalibrationStatus>( status, writer );
				info.ToBinaryStream( writer );
			}
			catch ( Exception )
			{
				throw;
			}
		}

		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				// Reads the enums in the order they were written, before the text, mirroring
				// ToBinaryStream.
				this.axis = (Brimeto.Sally.Pcs.ServoAxis)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.Pcs.ServoAxis>( reader );
				this.status = (CommutationCalibrationStatus)CalrivoSerializeRoot.ReadEnum<CommutationCalibrationStatus>( reader );
				Globals.UnPack( reader, out info );
				Parsed = ParsedStatus.Ok;
			}
			catch ( Exception )
			{
				Parsed = ParsedStatus.ErrorWithParse;
				throw;
			}
		}

		#endregion


		#endregion
	}

	/// <summary>
	/// Event carrying one SensorRow; the payload is that row's own binary form.
	/// </summary>
	[DeviceEvent]
	public class LineOutput_Event : DeviceEventFromServer<LineOutput_Event>
	{
		#region Private members

		public const byte Id = 0x03;

		private Brimeto.Sally.AngleTest.SensorRow line;
		#endregion

		#region Public methods


		/// <summary>
		/// Starts with an empty SensorRow, so serialization works before a row is assigned.
		/// </summary>
		public LineOutput_Event()
		{
			line = new Brimeto.Sally.AngleTest.SensorRow();
		}

		public LineOutput_Event(Brimeto.Sally.AngleTest.SensorRow line)
		{
			this.line = line;
		}

		#endregion

		#region Abstract wrappers

		#region Public properties

		[Description( null )]
		public Brimeto.Sally.AngleTest.SensorRow Line
		{
			get { return line; }
			set { line = value; }
		}

		#endregion

		#region DeviceEvent

		[Browsable( false )]
		public override byte Func_Id
		{
			get { return LineOutput_Event.Id; }
		}

		[DefaultValue( false )]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable( false )]
		public override string Func_Name
		{
			get { return "LineOutput"; }
		}

		[Browsable( false )]
		public override byte Func_InterfaceId
		{
			get { return 36; }
		}

		#endregion

		#region Binary parsing

		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				line.ToBinaryStream( writer );
			}
			catch ( Exception )
			{
				throw;
			}
		}

		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				// Replaces the row with the unpacked one. Status is set only after the read
				// completes.
				Globals.UnPack( reader, out line );
				Parsed = ParsedStatus.Ok;
			}
			catch ( Exception )
			{
				Parsed = ParsedStatus.ErrorWithParse;
				throw;
			}
		}
		#endregion

		#endregion
	}

	/// <summary>
	/// Event with the coarse dirt-test result for one sensor: a pass flag, a count of bad sections
	/// and the list of those sections.
	/// </summary>
	[DeviceEvent]
	public class DirtTestCoarseResult_Event : DeviceEventFromServer<DirtTestCoarseResult_Event>
	{
		#region Private members

		public const byte Id = 0x04;

		private Brimeto.Sally.AngleTest.CcdSensor sensor;
		private TBool result;
		private TU16 noBadSections;
		/// <summary>
		/// Sent after noBadSections as a separate array. Nothing in this class ties the array
		/// length to the noBadSections value.
		/// </summary>
		private TArray<BadSection> ugglyLines;
		#endregion

		#region Public methods


		/// <summary>
		/// Default sensor Vertical2, with empty flag, count and list.
		/// </summary>
		public DirtTestCoarseResult_Event()
		{
			sensor = Brimeto.Sally.AngleTest.CcdSensor.Vertical2;
			this.result = new TBool();
			this.noBadSections = new TU16();
			this.ugglyLines = new TArray<BadSection>();
		}

		public DirtTestCoarseResult_Event(Brimeto.Sally.AngleTest.CcdSensor sensor, TBool result, TU16 noBadSections, TArray<BadSection> ugglyLines)
		{
			this.sensor = sensor;
			this.result = result;
			this.noBadSections = noBadSections;
			this.ugglyLines = ugglyLines;
		}

		#endregion

		#region Abstract wrappers

		#region Public properties

		[Description( "The checked CcdSensor." )]
		public Brimeto.Sally.AngleTest.CcdSensor Sensor
		{
			get { return sensor; }
			set { sensor = value; }
		}

		[Description( "Result for one sensor. If ok, no bad lines has been found." )]
		public TBool Result
		{
			get { return result; }
			set { result = value; }
		}

		[Description( "Number of sectors without any apporoved lines. One bad section can gives sererals bad lines. Depends on the speed of servo." )]
		public TU16 NoBadSections
		{
			get { return noBadSections; }
			set { noBadSections = value; }
		}

		[Description( "A list of bad lines." )]
		public BadSection[] UgglyLines
		{
			// Same TArray-to-array conversion as LineResult. The setter swaps in a converted
			// TArray.
			get { return (BadSection[])ugglyLines; }
			set { ugglyLines = (TArray<BadSection>)value; }
		}

		#endregion

		#region DeviceEvent

		[Browsable( false )]
		public override byte Func_Id
		{
			get { return DirtTestCoarseResult_Event.Id; }
		}

		[DefaultValue( false )]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable( false )]
		public override string Func_Name
		{
			get { return "DirtTestCoarseResult"; }
		}

		[Browsable( false )]
		public override byte Func_InterfaceId
		{
			get { return 36; }
		}

		#endregion

		#region Binary parsing

		/// <summary>
		/// Writes the sensor enum first, then result, count and list. ParseBinaryStream must mirror
		/// this order.
		/// </summary>
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.AngleTest.CcdSensor>( sensor, writer );
				result.ToBinaryStream( writer );
				noBadSections.ToBinaryStream( writer );
				ugglyLines.ToBinaryStream( writer );
			}
			catch ( Exception )
			{
				throw;
			}
		}

		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				// The enum is read first here, unlike FineLineCalibrationResult_Event, where it
				// follows the array.
				this.sensor = (Brimeto.Sally.AngleTest.CcdSensor)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.AngleTest.CcdSensor>( reader );
				Globals.UnPack( reader, out result );
				Globals.UnPack( reader, out noBadSections );
				Globals.UnPack( reader, out ugglyLines );
				Parsed = ParsedStatus.Ok;
			}
			catch ( Exception )
			{
				Parsed = ParsedStatus.ErrorWithParse;
				throw;
			}
		}


		#endregion

		#endregion
	}

	/// <summary>
	/// Event with the fine dirt-test summaries for both sensors, a combined flag and the signal
	/// samples.
	/// </summary>
	[DeviceEvent]
	public class DirtTestFineResult_Event : DeviceEventFromServer<DirtTestFineResult_Event>
	{
		#region Private members

		public const byte Id = 0x05;

		/// <summary>
		/// Each summary writes its own four fields, so the payload holds eight summary fields
		/// before dirtTestCombi.
		/// </summary>
		private SensorSignalResult resultSensor1;
		private SensorSignalResult resultSensor2;
		private TBool dirtTestCombi;
		private TArray<SensorSignal> dataSet;

		#endregion

		#region Public methods

		/// <summary>
		/// Builds empty summaries and an empty sample array, so a new event serializes without
		/// further setup.
		/// </summary>
		public DirtTestFineResult_Event()
		{
			this.resultSensor1 = new SensorSignalResult();
			this.resultSensor2 = new SensorSignalResult();
			this.dirtTestCombi = new TBool();
			this.dataSet = new TArray<SensorSignal>();
		}

		public DirtTestFineResult_Event(SensorSignalResult resultSensor1, SensorSignalResult resultSensor2, TBool dirtTestCombi, TArray<SensorSignal> dataSet)
		{
			this.resultSensor1 = resultSensor1;
			this.resultSensor2 = resultSensor2;
			this.dirtTestCombi = dirtTestCombi;
			this.dataSet = dataSet;
		}

		#endregion

		#region Abstract wrappers

		#region Public properties

		[Description( "Compilation of the result for sensor 1." )]
		public SensorSignalResult ResultSensor1
		{
			get { return resultSensor1; }
			set { resultSensor1 = value; }
		}

		[Description( "Compilation of the result for sensor 2." )]
		public SensorSignalResult ResultSensor2
		{
			get { return resultSensor2; }
			set { resultSensor2 = value; }
		}

		[Description( null )]
		public TBool DirtTestCombi
		{
			get { return dirtTestCombi; }
			set { dirtTestCombi = value; }
		}


		[Description( null )]
		public SensorSignal[] DataSet
		{
			get { return (SensorSignal[])dataSet; }
			set { dataSet = (TArray<SensorSignal>)value; }
		}

		#endregion

		#region DeviceEvent

		[Browsable( false )]
		public override byte Func_Id
		{
			get { return DirtTestFineResult_Event.Id; }
		}

		[DefaultValue( false )]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable( false )]
		public override string Func_Name
		{
			get { return "DirtTestFineResult"; }
		}

		[Browsable( false )]
		public override byte Func_InterfaceId
		{
			get { return 36; }
		}

		#endregion

		#region Binary parsing

		/// <summary>
		/// The order is summary 1, summary 2, combined flag, then samples. Changing
		/// SensorSignalResult's layout also changes this event's layout.
		/// </summary>
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				this.resultSensor1.ToBinaryStream( writer );
				this.resultSensor2.ToBinaryStream( writer );
				this.dirtTestCombi.ToBinaryStream( writer );
				dataSet.ToBinaryStream( writer );
			}
			catch ( Exception )
			{
				throw;
			}
		}

		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				// Reads the two summaries first, matching the write order. A failure in the second
				// leaves the first already replaced.
				Globals.UnPack( reader, out this.resultSensor1 );
				Globals.UnPack( reader, out this.resultSensor2 );
				Globals.UnPack( reader, out this.dirtTestCombi );
				Globals.UnPack( reader, out dataSet );
				Parsed = ParsedStatus.Ok;
			}
			catch ( Exception )
			{
				Parsed = ParsedStatus.ErrorWithParse;
				throw;
			}
		}
		#endregion

		#endregion
	}

	/// <summary>
	/// Event carrying only the raw fine dirt-test samples, the same array type that
	/// DirtTestFineResult_Event ends with.
	/// </summary>
	[DeviceEvent]
	public class DirtTestFineRawData_Event : DeviceEventFromServer<DirtTestFineRawData_Event>
	{
		#region Private members

		public const byte Id = 0x06;

		private TArray<SensorSignal> dataSet;

		#endregion

		#region Public methods

		/// <summary>
		/// Starts with an empty sample array, so an unfilled event still serializes.
		/// </summary>
		public DirtTestFineRawData_Event()
		{
			this.dataSet = new TArray<SensorSignal>();
		}

		public DirtTestFineRawData_Event(TArray<SensorSignal> dataSet)
		{
			this.dataSet = dataSet;
		}

		#endregion

		#region Abstract wrappers

		#region Public properties

		[Description( null )]
		public SensorSignal[] DataSet
		{
			get { return (SensorSignal[])dataSet; }
			set { dataSet = (TArray<SensorSignal>)value; }
		}

		#endregion

		#region DeviceEvent

		[Browsable( false )]
		public override byte Func_Id
		{
			get { return DirtTestFineRawData_Event.Id; }
		}

		[DefaultValue( false )]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable( false )]
		public override string Func_Name
		{
			get { return "DirtTestFineRawData"; }
		}

		[Browsable( false )]
		public override byte Func_InterfaceId
		{
			get { return 36; }
		}

		#endregion

		#region Binary parsing

		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				// The array's own ToBinaryStream is the entire payload.
				dataSet.ToBinaryStream( writer );
			}
			catch ( Exception )
			{
				throw;
			}
		}

		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				// Replaces the stored array with the unpacked one. On failure the status becomes
				// ErrorWithParse before the rethrow.
				Globals.UnPack( reader, out dataSet );
				Parsed = ParsedStatus.Ok;
			}
			catch ( Exception )
			{
				Parsed = ParsedStatus.ErrorWithParse;
				throw;
			}
		}
		#endregion

		#endregion
	}


	#endregion
}
