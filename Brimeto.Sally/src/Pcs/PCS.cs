using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Sally.InstrumentManager;
using Brimeto.Sally.SurveyingCommon;
using Brimeto.Types;
using Brimeto.Types.Devices;

//*************************************************************************
//
// DO NOT MODIFY!!!
//
// This file has been automatically generated.
//
//*************************************************************************
namespace Brimeto.Sally.Pcs {
///<summary>
///Defines number of missed deadlines and how much time it took to make a cycle in different parts of the sally system.
///</summary>
///<remarks>
///The data come from server to client. All output from sally server uses this format.
///</remarks>
[TypeConverter(typeof(ExpandableObjectConverter))]
[Data]
public class LoopTimes : DeviceValueType
{
  ///<summary>
  ///Exposer time for the sensors in the fpga.
  ///</summary>
  [Description("Exposer time for the sensors in the fpga.")] public TU32 Expose
  { 
  get {return expose; } 
  set {expose = value; }
  }
  private TU32 expose;

  ///<summary>
  ///Start time for readin data on weim.
  ///</summary>
  [Description("Start time for readin data on weim.")] public TU32 ReadWeim
  { 
  get {return readWeim; } 
  set {readWeim = value; }
  }
  private TU32 readWeim;

  ///<summary>
  ///Start for angle calculation.
  ///</summary>
  [Description("Start for angle calculation.")] public TU32 AngleCalc
  { 
  get {return angleCalc; } 
  set {angleCalc = value; }
  }
  private TU32 angleCalc;

  ///<summary>
  ///When angles is ready an data sends to servo.
  ///</summary>
  [Description("When angles is ready an data sends to servo.")] public TU32 ServoCalc
  { 
  get {return servoCalc; } 
  set {servoCalc = value; }
  }
  private TU32 servoCalc;

  ///<summary>
  ///Servo is ready with calculations an has update the motors.
  ///</summary>
  [Description("Servo is ready with calculations an has update the motors.")] public TU32 ServoReady
  { 
  get {return servoReady; } 
  set {servoReady = value; }
  }
  private TU32 servoReady;

  ///<summary>
  ///Angles is ready with all tasks.
  ///</summary>
  [Description("Angles is ready with all tasks.")] public TU32 AngleReady
  { 
  get {return angleReady; } 
  set {angleReady = value; }
  }
  private TU32 angleReady;

/// <summary>
/// _TypeId = 771.
/// </summary>
public const UInt16 TypeId = 771;

/// <summary>
/// LoopTimes constructor.
/// </summary>
public LoopTimes()
	{
    // Every field gets an instance, so ToBinaryStream and Equals, which call members without null
    // checks, work on a new object. The full constructor stores whatever it is given, and a null
    // there makes those calls throw.
    expose = new TU32();
    readWeim = new TU32();
    angleCalc = new TU32();
    servoCalc = new TU32();
    servoReady = new TU32();
    angleReady = new TU32();
  }

/// <summary>
/// Constructor with all properties.
/// </summary>
/// <param name="expose">Exposer</param>
/// <param name="readWeim">ReadWeim</param>
/// <param name="angleCalc">AngleCalc</param>
/// <param name="servoCalc">ServoCalc</param>
/// <param name="servoReady">ServoReady</param>
/// <param name="angleReady">AngleReady</param>
  public LoopTimes(TU32 expose, TU32 readWeim, TU32 angleCalc, TU32 servoCalc, TU32 servoReady, TU32 angleReady)
  {
    this.expose = expose;
    this.readWeim = readWeim;
    this.angleCalc = angleCalc;
    this.servoCalc = servoCalc;
    this.servoReady = servoReady;
    this.angleReady = angleReady;
	}

/// <summary>
/// _TypeId = 771.
/// </summary>
public override ushort Type_Id 
	{ 
	get
		{
		// Kept equal to the TypeId constant, 771; changing one without the other gives the class
		// two different ids.
		return 771;
		}
	}

/// <summary>
/// A simple hash function to compare objects.
/// </summary>
/// <returns>0</returns>
public override int GetHashCode()
	{
  // Every instance hashes to 0, so objects that compare equal always share a hash whatever their
  // mutable fields hold. All LoopTimes keys then land in one bucket of a Dictionary or HashSet.
  return 0;
	}

/// <summary>
/// Tests if two objects are equal.
/// </summary>
/// <param name="obj">The object to compare to.</param>
/// <returns>True if the objects are equal, otherwise false.</returns>
public override bool Equals( object obj )
	{
	if( obj == null )
		{
		return false;
		}
	else
		{
		// Only an exact LoopTimes is compared field by field; an instance of a derived type, or
		// any other type, falls through to base.Equals.
		if( obj.GetType( ) == typeof( LoopTimes ) )
			{
			LoopTimes wObj = ( LoopTimes )obj;

      // Fields are checked in wire order and the first difference returns false. A null field in
      // this object throws here, which can only happen through the full constructor or a setter.
      if( !expose.Equals(wObj.expose ) )
        {
        return false;
        }
      if( !readWeim.Equals(wObj.readWeim ) )
        {
        return false;
        }
      if( !angleCalc.Equals(wObj.angleCalc ) )
        {
        return false;
        }
      if( !servoCalc.Equals(wObj.servoCalc ) )
        {
        return false;
        }
      if( !servoReady.Equals(wObj.servoReady ) )
        {
        return false;
        }
      if( !angleReady.Equals(wObj.angleReady ) )
        {
        return false;
        }
      return true;
			}
		return base.Equals( obj );
		}
	}

/// <summary>
/// Tests if two objects are equal.
/// </summary>
/// <param name="a">The first object to compare.</param>
/// <param name="b">The second object to compare.</param>
/// <returns>True if the objects are equal, otherwise false.</returns>
public static bool operator == ( LoopTimes a, LoopTimes b )
	{
  // Casting to object compares references with null directly, so this operator is not called again
  // recursively. Two nulls count as equal.
  if(( object )a == null && ( object )b == null)
		{
		return true;
		}

	// A null a against a non-null b is unequal. A null b reaches Equals, which returns false for
	// null.
	if( ( object )a == null  ) 
		{
		return false;
		}
	else
		{
		return a.Equals( b );
		}
	}

/// <summary>
/// Tests if two objects are not equal.
/// </summary>
/// <param name="a">The first object to compare.</param>
/// <param name="b">The second object to compare.</param>
/// <returns>True if the objects are not equal, otherwise false.</returns>
public static bool operator != ( LoopTimes a, LoopTimes b )
	{
	// Defined through == so the two operators can never disagree.
	return !( a == b );
	}

/// <summary>
/// Create a binary stream of the data objects for sending to a server.
/// </summary>
/// <param name="writer">The open BinaryWriter obect</param>
public override void ToBinaryStream( BinaryWriter writer )
	{
	try
		{
		// Wire layout is six TU32 values in this order. ParseBinaryStream reads them back in the
		// same order, so any reordering, insertion or removal here must be made there as well.
		expose.ToBinaryStream( writer );
    readWeim.ToBinaryStream( writer );
    angleCalc.ToBinaryStream( writer );
    servoCalc.ToBinaryStream( writer );
    servoReady.ToBinaryStream( writer );
    angleReady.ToBinaryStream( writer );
	}
	//catch only if you can handle. otherwise let it propagate.
	catch(Exception )
	{
	// The bare throw rethrows with the original stack trace. Nothing is undone, so the writer may
	// already hold some of the values when the exception leaves.
	throw;
	}
}

/// <summary>
/// Create a binary stream of the data objects using the BinaryReader.
/// </summary>
/// <param name="reader">The open BinaryReader obect</param>
/// <param name="count">Number of items to read. Note! This method does not check the number read matches.</param>
public override void ParseBinaryStream(BinaryReader reader, int count)
{
  try
  {
		// Each UnPack assigns its field through out, so if a later read throws, the fields read so
		// far already hold new values and the rest keep old ones. The object is then a mix of two
		// messages, and Parsed says Failure.
		Globals.UnPack<TU32>(reader, out expose);
		Globals.UnPack<TU32>(reader, out readWeim);
		Globals.UnPack<TU32>(reader, out angleCalc);
		Globals.UnPack<TU32>(reader, out servoCalc);
		Globals.UnPack<TU32>(reader, out servoReady);
		Globals.UnPack<TU32>(reader, out angleReady);
    // Success is set only after all six reads complete. Any exception sets Failure and is rethrown
    // to the caller.
    Parsed = ParsedStatus.Success;
	}
	//catch only if you can handle. otherwise let it propagate.
	catch(Exception)
	{
  // Failure is recorded before rethrowing so a caller that catches the exception can still see
  // that the fields are not a complete message.
  Parsed = ParsedStatus.Failure;
	throw;
	}
}
}

/// <summary>
/// Sent as a response to the PositionToAngle command, to notify the requesting client that the command has completed.
/// </summary>
/// <remarks>
/// The data come from server to client. All output from sally server uses this format.
/// </remarks>
[DeviceEvent]
public class PositionToAngleComplete_Event : DeviceEventFromServer<PositionToAngleComplete_Event> {

/// <summary>
/// _FuncId = 10.
/// </summary>
public const byte Id = 10;

/// <summary>
/// _FuncId = 10.
/// </summary>
[Browsable(false)]
public override byte Func_Id { get{ return PositionToAngleComplete_Event.Id; } }

/// <summary>
/// False.
/// </summary>
[DefaultValue(false)]
public override bool IsInternal { get {return false;} }

/// <summary>
/// PositionToAngleComplete_Event
/// </summary>
[Browsable(false)]
public override string Func_Name { get{ return "PositionToAngleComplete"; } }

/// <summary>
/// _InterfaceId = 3.
/// </summary>
[Browsable(false)]
public override byte Func_InterfaceId { get{ return 3; } }

/// <summary>
/// PositionToAngleComplete_Event constructor
/// </summary>
public PositionToAngleComplete_Event( )
	{

	}

/// <summary>
/// Create a binary stream of the data objects for sending to a client.
/// </summary>
/// <param name="writer">The open BinaryWriter obect</param>
public override void ToBinaryStream( BinaryWriter writer )
	{
	// This event has no fields, so nothing is written.
	try
		{

		}
	//catch only if you can handle. otherwise let it propagate.
	catch( Exception )
		{
		throw;
		}
	}

/// <summary>
/// Create a binary stream of the data objects using the BinaryReader.
/// </summary>
/// <param name="reader">The open BinaryReader obect</param>
/// <param name="count">Number of items to read. Note! This method does not check the number read matches.</param>
public override void ParseBinaryStream(BinaryReader reader, int count)
	{
	try
		{
    // With no fields to read, parsing consumes no bytes and always ends in Success.
    Parsed = ParsedStatus.Success;
		}
	//catch only if you can handle. otherwise let it propagate.
	catch(Exception)
		{
    Parsed = ParsedStatus.Failure;
		throw;
		}
	}
}

/// <summary>
/// Sends servo datapoints trhough this function.
///Will only be sent to the PCS that has requested the data.
/// </summary>
/// <remarks>
/// The data come from server to client. All output from sally server uses this format.
/// </remarks>
[DeviceEvent]
public class ServoDataTrace_Event : DeviceEventFromServer<ServoDataTrace_Event> {

/// <summary>
/// _FuncId = 20.
/// </summary>
public const byte Id = 20;

[Description("")] public ServoData[ ] SrvData
  { 
  get {return srvData; } 
  set {srvData = value; }
  }
private TArray<ServoData> srvData;

/// <summary>
/// _FuncId = 20.
/// </summary>
[Browsable(false)]
public override byte Func_Id { get{ return ServoDataTrace_Event.Id; } }

/// <summary>
/// False.
/// </summary>
[DefaultValue(false)]
public override bool IsInternal { get {return false;} }

/// <summary>
/// ServoDataTrace_Event
/// </summary>
[Browsable(false)]
public override string Func_Name { get{ return "ServoDataTrace"; } }

/// <summary>
/// _InterfaceId = 3.
/// </summary>
[Browsable(false)]
public override byte Func_InterfaceId { get{ return 3; } }


/// <summary>
/// ServoDataTrace_Event constructor
/// </summary>
public ServoDataTrace_Event()
	{
	// Starts with an empty array rather than null so ToBinaryStream works on a new event.
	srvData = new TArray<ServoData>();
	}

/// <summary>
/// ServoDataTrace_Event constructor
/// </summary>
/// <param name="srvData">Corresponding property.</param>
  public ServoDataTrace_Event(TArray<ServoData> srvData)
  {
    // The array is stored as given; a null here makes ToBinaryStream throw.
    this.srvData = srvData;
	}

/// <summary>
/// Create a binary stream of the data objects for sending to a client.
/// </summary>
/// <param name="writer">The open BinaryWriter obect</param>
public override void ToBinaryStream( BinaryWriter writer )
	{
	try
		{
		// The whole payload is the array; element count and element layout come from TArray and
		// ServoData.
		srvData.ToBinaryStream( writer );
	}
	//catch only if you can handle. otherwise let it propagate.
	catch( Exception )
		{
		throw;
		}
	}

/// <summary>
/// Create a binary stream of the data objects using the BinaryReader.
/// </summary>
/// <param name="reader">The open BinaryReader obect</param>
/// <param name="count">Number of items to read. Note! This method does not check the number read matches.</param>
public override void ParseBinaryStream(BinaryReader reader, int count)
	{
	try
		{
		// UnPack assigns a new array to the field through out, so any array set before parsing is
		// replaced, not filled.
		Globals.UnPack<TArray<ServoData>>(reader, out srvData);
    Parsed = ParsedStatus.Success;
		}
	//catch only if you can handle. otherwise let it propagate.
	catch(Exception)
		{
    Parsed = ParsedStatus.Failure;
		throw;
		}
	}
}

/// <summary>
/// Returns if a scan ended successfully, or if stopped using StopScan.
/// </summary>
/// <remarks>
/// The data come from server to client. All output from sally server uses this format.
/// </remarks>
[DeviceEvent]
public class ScanComplete_Event : DeviceEventFromServer<ScanComplete_Event> {

/// <summary>
/// _FuncId = 22.
/// </summary>
public const byte Id = 22;

/// <summary>
/// _FuncId = 22.
/// </summary>
[Browsable(false)]
public override byte Func_Id { get{ return ScanComplete_Event.Id; } }

/// <summary>
/// False.
/// </summary>
[DefaultValue(false)]
public override bool IsInternal { get {return false;} }

/// <summary>
/// ScanComplete_Event
/// </summary>
[Browsable(false)]
public override string Func_Name { get{ return "ScanComplete"; } }

/// <summary>
/// _InterfaceId = 3.
/// </summary>
[Browsable(false)]
public override byte Func_InterfaceId { get{ return 3; } }

/// <summary>
/// ScanComplete_Event constructor
/// </summary>
public ScanComplete_Event( )
	{

	}

/// <summary>
/// Create a binary stream of the data objects for sending to a client.
/// </summary>
/// <param name="writer">The open BinaryWriter obect</param>
public override void ToBinaryStream( BinaryWriter writer )
	{
	// This event has no fields, so nothing is written.
	try
		{

		}
	//catch only if you can handle. otherwise let it propagate.
	catch( Exception )
		{
		throw;
		}
	}

/// <summary>
/// Create a binary stream of the data objects using the BinaryReader.
/// </summary>
/// <param name="reader">The open BinaryReader obect</param>
/// <param name="count">Number of items to read. Note! This method does not check the number read matches.</param>
public override void ParseBinaryStream(BinaryReader reader, int count)
	{
	try
		{
    // With no fields to read, parsing consumes no bytes and always ends in Success.
    Parsed = ParsedStatus.Success;
		}
	//catch only if you can handle. otherwise let it propagate.
	catch(Exception)
		{
    Parsed = ParsedStatus.Failure;
		throw;
		}
	}
}

/// <summary>
/// Returns the calculation for time to sweap through all the scan bands, and the calculated start time of the first band,
/// </summary>
/// <remarks>
/// The data come from server to client. All output from sally server uses this format.
/// </remarks>
[DeviceEvent]
public class ScanSweepsCalculated_Event : DeviceEventFromServer<ScanSweepsCalculated_Event> {

/// <summary>
/// _FuncId = 23.
/// </summary>
public const byte Id = 23;

///<summary>
///The time it will take to run through all the stored scan band.
///</summary>
[Description("The time it will take to run through all the stored scan band.")] public ScanSweepTime[ ] SweepTime
  { 
  get {return sweepTime; } 
  set {sweepTime = value; }
  }
private TArray<ScanSweepTime> sweepTime;

/// <summary>
/// _FuncId = 23.
/// </summary>
[Browsable(false)]
public override byte Func_Id { get{ return ScanSweepsCalculated_Event.Id; } }

/// <summary>
/// False.
/// </summary>
[DefaultValue(false)]
public override bool IsInternal { get {return false;} }

/// <summary>
/// ScanSweepsCalculated_Event
/// </summary>
[Browsable(false)]
public override string Func_Name { get{ return "ScanSweepsCalculated"; } }

/// <summary>
/// _InterfaceId = 3.
/// </summary>
[Browsable(false)]
public override byte Func_InterfaceId { get{ return 3; } }


/// <summary>
/// ScanSweepsCalculated_Event constructor
/// </summary>
public ScanSweepsCalculated_Event()
	{
	// Starts with an empty array rather than null so ToBinaryStream works on a new event.
	sweepTime = new TArray<ScanSweepTime>();
	}

/// <summary>
/// ScanSweepsCalculated_Event constructor
/// </summary>
/// <param name="sweepTime">Corresponding property.</param>
  public ScanSweepsCalculated_Event(TArray<ScanSweepTime> sweepTime)
  {
    // The array is stored as given; a null here makes ToBinaryStream throw.
    this.sweepTime = sweepTime;
	}

/// <summary>
/// Create a binary stream of the data objects for sending to a client.
/// </summary>
/// <param name="writer">The open BinaryWriter obect</param>
public override void ToBinaryStream( BinaryWriter writer )
	{
	try
		{
		// The whole payload is the array of sweep times; its layout comes from TArray and
		// ScanSweepTime.
		sweepTime.ToBinaryStream( writer );
	}
	//catch only if you can handle. otherwise let it propagate.
	catch( Exception )
		{
		throw;
		}
	}

/// <summary>
/// Create a binary stream of the data objects using the BinaryReader.
/// </summary>
/// <param name="reader">The open BinaryReader obect</param>
/// <param name="count">Number of items to read. Note! This method does not check the number read matches.</param>
public override void ParseBinaryStream(BinaryReader reader, int count)
	{
	try
		{
		// UnPack replaces the field with a new array instead of filling the existing one.
		Globals.UnPack<TArray<ScanSweepTime>>(reader, out sweepTime);
    Parsed = ParsedStatus.Success;
		}
	//catch only if you can handle. otherwise let it propagate.
	catch(Exception)
		{
    Parsed = ParsedStatus.Failure;
		throw;
		}
	}
}

/// <summary>
/// !!!!! OBSOLETE !!!!!!!!
///Gives information if prism is locked or not.
/// </summary>
/// <remarks>
/// The data come from server to client. All output from sally server uses this format.
/// </remarks>
[DeviceEvent]
[Obsolete]
public class LockOutput_Event : DeviceEventFromServer<LockOutput_Event> {

/// <summary>
/// _FuncId = 3.
/// </summary>
public const byte Id = 3;
[Description("")] public TSyncTime MeasureTime
  { 
  get {return measureTime; } 
  set {measureTime = value; }
  }
private TSyncTime measureTime;
[Description("")] public TD64 TrackerHorAngle
  { 
  get {return trackerHorAngle; } 
  set {trackerHorAngle = value; }
  }
private TD64 trackerHorAngle;
[Description("")] public TD64 TrackerVerAngle
  { 
  get {return trackerVerAngle; } 
  set {trackerVerAngle = value; }
  }
private TD64 trackerVerAngle;
[Description("")] public LockStatus LockStatus
  { 
  get {return lockStatus; } 
  set {lockStatus = value; }
  }
private LockStatus lockStatus;
[Description("")] public TBool Valid
  { 
  get {return valid; } 
  set {valid = value; }
  }
private TBool valid;

/// <summary>
/// _FuncId = 3.
/// </summary>
[Browsable(false)]
public override byte Func_Id { get{ return LockOutput_Event.Id; } }

/// <summary>
/// False.
/// </summary>
[DefaultValue(false)]
public override bool IsInternal { get {return false;} }

/// <summary>
/// LockOutput_Event
/// </summary>
[Browsable(false)]
public override string Func_Name { get{ return "LockOutput"; } }

/// <summary>
/// _InterfaceId = 3.
/// </summary>
[Browsable(false)]
public override byte Func_InterfaceId { get{ return 3; } }


/// <summary>
/// LockOutput_Event constructor
/// </summary>
public LockOutput_Event()
	{
	// Every field gets an instance so ToBinaryStream works on a new event without null checks.
	measureTime = new TSyncTime();
	trackerHorAngle = new TD64();
	trackerVerAngle = new TD64();
	// A new event reports Locked until a value is set or parsed.
	lockStatus = LockStatus.Locked;
	valid = new TBool();
	}

/// <summary>
/// LockOutput_Event constructor
/// </summary>
/// <param name="measureTime">Corresponding property.</param>
/// <param name="trackerHorAngle">Corresponding property.</param>
/// <param name="trackerVerAngle">Corresponding property.</param>
/// <param name="lockStatus">Corresponding property.</param>
/// <param name="valid">Corresponding property.</param>
  public LockOutput_Event(TSyncTime measureTime, TD64 trackerHorAngle, TD64 trackerVerAngle, LockStatus lockStatus, TBool valid)
  {
    this.measureTime = measureTime;
    this.trackerHorAngle = trackerHorAngle;
    this.trackerVerAngle = trackerVerAngle;
    this.lockStatus = lockStatus;
    this.valid = valid;
	}

/// <summary>
/// Create a binary stream of the data objects for sending to a client.
/// </summary>
/// <param name="writer">The open BinaryWriter obect</param>
public override void ToBinaryStream( BinaryWriter writer )
	{
	try
		{
		measureTime.ToBinaryStream( writer );
    trackerHorAngle.ToBinaryStream( writer );
    trackerVerAngle.ToBinaryStream( writer );
    // LockStatus is an enum rather than a wire type with its own ToBinaryStream, so it goes
    // through WriteEnum. ParseBinaryStream reads it back with ReadEnum of the same enum type at
    // the same position, between the vertical angle and valid.
    CalrivoSerializeRoot.WriteEnum<LockStatus>(lockStatus, writer);
    valid.ToBinaryStream( writer );
	}
	//catch only if you can handle. otherwise let it propagate.
	catch( Exception )
		{
		throw;
		}
	}

/// <summary>
/// Create a binary stream of the data objects using the BinaryReader.
/// </summary>
/// <param name="reader">The open BinaryReader obect</param>
/// <param name="count">Number of items to read. Note! This method does not check the number read matches.</param>
public override void ParseBinaryStream(BinaryReader reader, int count)
	{
	try
		{
		Globals.UnPack<TSyncTime>(reader, out measureTime);
		Globals.UnPack<TD64>(reader, out trackerHorAngle);
		Globals.UnPack<TD64>(reader, out trackerVerAngle);
		// Read at the same position it was written: after both angles and before valid.
		lockStatus = (LockStatus)CalrivoSerializeRoot.ReadEnum<LockStatus>(reader);
		Globals.UnPack<TBool>(reader, out valid);
    Parsed = ParsedStatus.Success;
		}
	//catch only if you can handle. otherwise let it propagate.
	catch(Exception)
		{
    Parsed = ParsedStatus.Failure;
		throw;
		}
	}
}

/// <summary>
/// Output from AngleCompensations.
///Generated from devices TPS, MCM.
/// </summary>
/// <remarks>
/// The data come from server to client. All output from sally server uses this format.
/// </remarks>
[DeviceEvent]
public class AngleOutput_Event : DeviceEventFromServer<AngleOutput_Event> {

/// <summary>
/// _FuncId = 4.
/// </summary>
public const byte Id = 4;
///<summary>
///The time in center off the data collect time,
///</summary>
[Description("The time in center off the data collect time,")] public TSyncTime MeasureTime
  { 
  get {return measureTime; } 
  set {measureTime = value; }
  }
private TSyncTime measureTime;
///<summary>
///Horisontal angel [rad].
///</summary>
[Description("Horisontal angel [rad].")] public TD64 HorAngle
  { 
  get {return horAngle; } 
  set {horAngle = value; }
  }
private TD64 horAngle;
///<summary>
///Vertical Angle [rad].
///</summary>
[Description("Vertical Angle [rad].")] public TD64 VertAngle
  { 
  get {return vertAngle; } 
  set {vertAngle = value; }
  }
private TD64 vertAngle;
///<summary>
///Speed for horizontal angle [rad/sec].
///</summary>
[Description("Speed for horizontal angle [rad/sec].")] public TD64 HorAngleSpeed
  { 
  get {return horAngleSpeed; } 
  set {horAngleSpeed = value; }
  }
private TD64 horAngleSpeed;
///<summary>
///Speed for vertical angle [rad/sec].
///</summary>
[Description("Speed for vertical angle [rad/sec].")] public TD64 VertAngleSpeed
  { 
  get {return vertAngleSpeed; } 
  set {vertAngleSpeed = value; }
  }
private TD64 vertAngleSpeed;
///<summary>
///Count for this event.
///</summary>
[Description("Count for this event.")] public TU32 Count
  { 
  get {return count; } 
  set {count = value; }
  }
private TU32 count;
///<summary>
///If valid, the data can be used.
///</summary>
[Description("If valid, the data can be used.")] public TBool Valid
  { 
  get {return valid; } 
  set {valid = value; }
  }
private TBool valid;
///<summary>
///Reports if the instrument is moving or not
///</summary>
[Description("Reports if the instrument is moving or not")] public MovementStatus MovementStatus
  { 
  get {return movementStatus; } 
  set {movementStatus = value; }
  }
private MovementStatus movementStatus;

/// <summary>
/// _FuncId = 4.
/// </summary>
[Browsable(false)]
public override byte Func_Id { get{ return AngleOutput_Event.Id; } }

/// <summary>
/// False.
/// </summary>
[DefaultValue(false)]
public override bool IsInternal { get {return false;} }

/// <summary>
/// AngleOutput_Event
/// </summary>
[Browsable(false)]
public override string Func_Name { get{ return "AngleOutput"; } }

/// <summary>
/// _InterfaceId = 3.
/// </summary>
[Browsable(false)]
public override byte Func_InterfaceId { get{ return 3; } }


/// <summary>
/// AngleOutput_Event constructor
/// </summary>
public AngleOutput_Event()
	{
	measureTime = new TSyncTime();
	horAngle = new TD64();
	vertAngle = new TD64();
	horAngleSpeed = new TD64();
	vertAngleSpeed = new TD64();
	count = new TU32();
	valid = new TBool();
	// A new event reports Moving until a value is set or parsed.
	movementStatus = MovementStatus.Moving;
	}

/// <summary>
/// AngleOutput_Event constructor
/// </summary>
/// <param name="measureTime">Corresponding property.</param>
/// <param name="horAngle">Corresponding property.</param>
/// <param name="vertAngle">Corresponding property.</param>
/// <param name="horAngleSpeed">Corresponding property.</param>
/// <param name="vertAngleSpeed">Corresponding property.</param>
/// <param name="count">Corresponding property.</param>
/// <param name="valid">Corresponding property.</param>
/// <param name="movementStatus">Corresponding property.</param>
  public AngleOutput_Event(TSyncTime measureTime, TD64 horAngle, TD64 vertAngle, TD64 horAngleSpeed, TD64 vertAngleSpeed, TU32 count, TBool valid, MovementStatus movementStatus)
  {
    this.measureTime = measureTime;
    this.horAngle = horAngle;
    this.vertAngle = vertAngle;
    this.horAngleSpeed = horAngleSpeed;
    this.vertAngleSpeed = vertAngleSpeed;
    this.count = count;
    this.valid = valid;
    this.movementStatus = movementStatus;
	}

/// <summary>
/// Create a binary stream of the data objects for sending to a client.
/// </summary>
/// <param name="writer">The open BinaryWriter obect</param>
public override void ToBinaryStream( BinaryWriter writer )
	{
	try
		{
		// Order is time, horizontal angle, vertical angle, both speeds, count, valid, then
		// movementStatus through WriteEnum. ParseBinaryStream reads the same order.
		measureTime.ToBinaryStream( writer );
    horAngle.ToBinaryStream( writer );
    vertAngle.ToBinaryStream( writer );
    horAngleSpeed.ToBinaryStream( writer );
    vertAngleSpeed.ToBinaryStream( writer );
    count.ToBinaryStream( writer );
    valid.ToBinaryStream( writer );
    CalrivoSerializeRoot.WriteEnum<MovementStatus>(movementStatus, writer);
	}
	//catch only if you can handle. otherwise let it propagate.
	catch( Exception )
		{
		throw;
		}
	}

/// <summary>
/// Create a binary stream of the data objects using the BinaryReader.
/// </summary>
/// <param name="reader">The open BinaryReader obect</param>
/// <param name="count">Number of items to read. Note! This method does not check the number read matches.</param>
public override void ParseBinaryStream(BinaryReader reader, int count)
	{
	try
		{
		Globals.UnPack<TSyncTime>(reader, out measureTime);
		Globals.UnPack<TD64>(reader, out horAngle);
		Globals.UnPack<TD64>(reader, out vertAngle);
		Globals.UnPack<TD64>(reader, out horAngleSpeed);
		Globals.UnPack<TD64>(reader, out vertAngleSpeed);
		// The parameter named count hides the field, so this.count is needed here; a bare "out
		// count" would write the parsed value into the parameter and leave the field untouched.
		Globals.UnPack<TU32>(reader, out this.count);
		Globals.UnPack<TBool>(reader, out valid);
		// movementStatus is last on the wire, after valid, matching ToBinaryStream.
		movementStatus = (MovementStatus)CalrivoSerializeRoot.ReadEnum<MovementStatus>(reader);
    Parsed = ParsedStatus.Success;
		}
	//catch only if you can handle. otherwise let it propagate.
	catch(Exception)
		{
    Parsed = ParsedStatus.Failure;
		throw;
		}
	}
}

/// <summary>
/// Output from LockDetect and LockStatus functions.
///This is an extension of LockOutput_Event, and is sent togther.
///This event has count, and should be used instead of LockOutput event.
/// </summary>
/// <remarks>
/// The data come from server to client. All output from sally server uses this format.
/// </remarks>
[DeviceEvent]
public class LockOutput2_Event : DeviceEventFromServer<LockOutput2_Event> {

/// <summary>
/// _FuncId = 5.
/// </summary>
public const byte Id = 5;
///<summary>
///The time mark of center of the data,
///</summary>
[Description("The time mark of center of the data,")] public TSyncTime MeasureTime
  { 
  get {return measureTime; } 
  set {measureTime = value; }
  }
private TSyncTime measureTime;
///<summary>
///The measured harizontal angle[rad] to the target. A combination of angle and tracker measurements.
///</summary>
[Description("The measured harizontal angle[rad] to the target. A combination of angle and tracker measurements.")] public TD64 TrackerHorAngle
  { 
  get {return trackerHorAngle; } 
  set {trackerHorAngle = value; }
  }
private TD64 trackerHorAngle;
///<summary>
///The measured harizontal angle[rad] to the target. A combination of angle and tracker measurements.
///</summary>
[Description("The measured harizontal angle[rad] to the target. A combination of angle and tracker measurements.")] public TD64 TrackerVerAngle
  { 
  get {return trackerVerAngle; } 
  set {trackerVerAngle = value; }
  }
private TD64 trackerVerAngle;
///<summary>
///Status information about the current lock status.
///</summary>
[Description("Status information about the current lock status.")] public LockStatus LockStatus
  { 
  get {return lockStatus; } 
  set {lockStatus = value; }
  }
private LockStatus lockStatus;
///<summary>
///If valid, the data can be used.
///</summary>
[Description("If valid, the data can be used.")] public TBool Valid
  { 
  get {return valid; } 
  set {valid = value; }
  }
private TBool valid;
///<summary>
///Message counter
///</summary>
[Description("Message counter")] public TU32 Count
  { 
  get {return count; } 
  set {count = value; }
  }
private TU32 count;

/// <summary>
/// _FuncId = 5.
/// </summary>
[Browsable(false)]
public override byte Func_Id { get{ return LockOutput2_Event.Id; } }

/// <summary>
/// False.
/// </summary>
[DefaultValue(false)]
public override bool IsInternal { get {return false;} }

/// <summary>
/// LockOutput2_Event
/// </summary>
[Browsable(false)]
public override string Func_Name { get{ return "LockOutput2"; } }

/// <summary>
/// _InterfaceId = 3.
/// </summary>
[Browsable(false)]
public override byte Func_InterfaceId { get{ return 3; } }


/// <summary>
/// LockOutput2_Event constructor
/// </summary>
public LockOutput2_Event()
	{
	measureTime = new TSyncTime();
	trackerHorAngle = new TD64();
	trackerVerAngle = new TD64();
	// A new event reports Locked until a value is set or parsed.
	lockStatus = LockStatus.Locked;
	valid = new TBool();
	count = new TU32();
	}

/// <summary>
/// LockOutput2_Event constructor
/// </summary>
/// <param name="measureTime">Corresponding property.</param>
/// <param name="trackerHorAngle">Corresponding property.</param>
/// <param name="trackerVerAngle">Corresponding property.</param>
/// <param name="lockStatus">Corresponding property.</param>
/// <param name="valid">Corresponding property.</param>
/// <param name="count">Corresponding property.</param>
  public LockOutput2_Event(TSyncTime measureTime, TD64 trackerHorAngle, TD64 trackerVerAngle, LockStatus lockStatus, TBool valid, TU32 count)
  {
    this.measureTime = measureTime;
    this.trackerHorAngle = trackerHorAngle;
    this.trackerVerAngle = trackerVerAngle;
    this.lockStatus = lockStatus;
    this.valid = valid;
    this.count = count;
	}

/// <summary>
/// Create a binary stream of the data objects for sending to a client.
/// </summary>
/// <param name="writer">The open BinaryWriter obect</param>
public override void ToBinaryStream( BinaryWriter writer )
	{
	try
		{
		// The first five values match LockOutput_Event in type and order, and count is appended
		// last. ParseBinaryStream reads the same sequence.
		measureTime.ToBinaryStream( writer );
    trackerHorAngle.ToBinaryStream( writer );
    trackerVerAngle.ToBinaryStream( writer );
    CalrivoSerializeRoot.WriteEnum<LockStatus>(lockStatus, writer);
    valid.ToBinaryStream( writer );
    count.ToBinaryStream( writer );
	}
	//catch only if you can handle. otherwise let it propagate.
	catch( Exception )
		{
		throw;
		}
	}

/// <summary>
/// Create a binary stream of the data objects using the BinaryReader.
/// </summary>
/// <param name="reader">The open BinaryReader obect</param>
/// <param name="count">Number of items to read. Note! This method does not check the number read matches.</param>
public override void ParseBinaryStream(BinaryReader reader, int count)
	{
	try
		{
		Globals.UnPack<TSyncTime>(reader, out measureTime);
		Globals.UnPack<TD64>(reader, out trackerHorAngle);
		Globals.UnPack<TD64>(reader, out trackerVerAngle);
		lockStatus = (LockStatus)CalrivoSerializeRoot.ReadEnum<LockStatus>(reader);
		Globals.UnPack<TBool>(reader, out valid);
		// this.count is needed because the count parameter hides the field; without it the parsed
		// message counter goes into the parameter and is lost.
		Globals.UnPack<TU32>(reader, out this.count);
    Parsed = ParsedStatus.Success;
		}
	//catch only if you can handle. otherwise let it propagate.
	catch(Exception)
		{
    Parsed = ParsedStatus.Failure;
		throw;
		}
	}
}

/// <summary>
/// Send compensation values that are added to the measured angle values.
/// </summary>
/// <remarks>
/// The data is sent from client to commandServer.
/// The goal is that the commandServer can reject the command if the client is not allowed to use it, or if the current instrument state not allows this command.
/// Command commandServer must also notify client (using an event) if the provided command was not executed because of this.
/// </remarks>
[ClientEvent]
public class AngleCompensation_Event : DeviceEventFromClient<AngleCompensation_Event>{

/// <summary>
/// _FuncId = 6.
/// </summary>
public const byte Id = 6;
///<summary>
///The compensation value[rad] for the horizontal axis.
///</summary>
[Description("The compensation value[rad] for the horizontal axis.")] public TD64 HorComp
  { 
  get {return horComp; } 
  set {horComp = value; }
  }
private TD64 horComp;
///<summary>
///The compensation value[rad] for the vertical axis.
///</summary>
[Description("The compensation value[rad] for the vertical axis.")] public TD64 VertComp
  { 
  get {return vertComp; } 
  set {vertComp = value; }
  }
private TD64 vertComp;
///<summary>
///Horizontal temperature correction[rad] for movement of EDM beam
///</summary>
[Description("Horizontal temperature correction[rad] for movement of EDM beam")] public TD64 HorTrkTempCorr
  { 
  get {return horTrkTempCorr; } 
  set {horTrkTempCorr = value; }
  }
private TD64 horTrkTempCorr;
///<summary>
///Vertical temperature correction[rad] for movement of EDM beam
///</summary>
[Description("Vertical temperature correction[rad] for movement of EDM beam")] public TD64 VertTrkTempCorr
  { 
  get {return vertTrkTempCorr; } 
  set {vertTrkTempCorr = value; }
  }
private TD64 vertTrkTempCorr;

/// <summary>
/// _FuncId = 6.
/// </summary>
[Browsable(false)]
public override byte Func_Id { get{ return AngleCompensation_Event.Id; } }

/// <summary>
/// False.
/// </summary>
[DefaultValue(false)]
public override bool IsInternal { get {return false;} }

/// <summary>
/// AngleCompensation_Event
/// </summary>
[Browsable(false)]
public override string Func_Name { get{ return "AngleCompensation"; } }

/// <summary>
/// _InterfaceId = 3.
/// </summary>
[Browsable(false)]
public override byte Func_InterfaceId { get{ return 3; } }


/// <summary>
/// AngleCompensation_Event constructor
/// </summary>
public AngleCompensation_Event( )
		{
    // The two compensations start at an explicit zero, so a default event adds nothing to the
    // measured angles. The temperature corrections take TD64's parameterless value.
    horComp = new TD64(0);
    vertComp = new TD64(0);
    horTrkTempCorr = new TD64();
    vertTrkTempCorr = new TD64();
		}

/// <summary>
/// AngleCompensation_Event constructor
/// </summary>
/// <param name="horComp">Corresponding property.</param>
/// <param name="vertComp">Corresponding property.</param>
/// <param name="horTrkTempCorr">Corresponding property.</param>
/// <param name="vertTrkTempCorr">Corresponding property.</param>
  public AngleCompensation_Event(TD64 horComp, TD64 vertComp, TD64 horTrkTempCorr, TD64 vertTrkTempCorr)
  {
    this.horComp = horComp;
    this.vertComp = vertComp;
    this.horTrkTempCorr = horTrkTempCorr;
    this.vertTrkTempCorr = vertTrkTempCorr;
	}

/// <summary>
/// Create a binary stream of the data objects for sending to a client.
/// </summary>
/// <param name="writer">The open BinaryWriter obect</param>
public override void ToBinaryStream( BinaryWriter writer )
		{
		try
			{
      // Order is horComp, vertComp, horTrkTempCorr, vertTrkTempCorr, all in radians.
      // ParseBinaryStream reads the same order.
      horComp.ToBinaryStream( writer );
      vertComp.ToBinaryStream( writer );
      horTrkTempCorr.ToBinaryStream( writer );
      vertTrkTempCorr.ToBinaryStream( writer );
		}
		//catch only if you can handle. otherwise let it propagate.
		catch( Exception )
			{
			throw;
			}
		}

/// <summary>
/// Create a binary stream of the data objects using the BinaryReader.
/// </summary>
/// <param name="reader">The open BinaryReader obect</param>
/// <param name="count">Number of items to read. Note! This method does not check the number read matches.</param>
public override void ParseBinaryStream(BinaryReader reader, int count)
		{
		try
			{
      // Same order as ToBinaryStream; a read that throws leaves the fields before it updated and
      // the rest unchanged.
      Globals.UnPack<TD64>(reader, out horComp);
      Globals.UnPack<TD64>(reader, out vertComp);
      Globals.UnPack<TD64>(reader, out horTrkTempCorr);
      Globals.UnPack<TD64>(reader, out vertTrkTempCorr);
      // Success is set only after all four values are read.
      Parsed = ParsedStatus.Success;
		}
		//catch only if you can handle. otherwise let it propagate.
		catch( Exception)
			{
      Parsed = ParsedStatus.Failure;
			throw;
			}
		}
}
}
