using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
 ///<summary>
 ///This event indicate measured distance with deviation and amplitude.\n
 ///A lot of distances are measured and averaged to the requested deviation value.\n
 ///That average process is indicated with the event parameter 'PartDistance' \n
 ///\n
 ///The 'Distance' is in standard resolution like 0.001m.
 ///</summary>
 [DeviceEvent]
 public class StdDistance_Event : DeviceEventFromServer<StdDistance_Event>
 {
  /// <summary>
  /// Function ID of StdDistance.
  /// </summary>
  public const byte Id = 27;

  /// <summary>
  /// The five fields go on the wire in the order they are declared here, and parsing reads them in
  /// that same order.
  /// </summary>
  private TSyncTime measureTime;
  private TU32 distance;
  private TU32 amplitude;
  private TD64 stdDeviation;
  /// <summary>
  /// The text says true marks the final averaged result and false marks progress, though the name
  /// suggests the other way round; check the sender before relying on it.
  /// </summary>
  private TBool partDistance;

  /// <summary>
  /// Default CTOR
  /// <para> Creates a new instance of StdDistance </para>
  ///</summary>
  public StdDistance_Event()
  {
   // Every field starts as a fresh wrapped value so a default event can be written without null
   // checks.
   measureTime = new TSyncTime();
   distance = new TU32();
   amplitude = new TU32();
   stdDeviation = new TD64();
   partDistance = new TBool();
  }

  /// <summary>
  /// CTOR
  /// <para> Creates a new instance of StdDistance. </para>
  /// <para> Initialises all members with the given values. </para>
  /// <para> [<paramref name="distance"/>]: If parameter "PartDistance" is true this distance parameter is showing progress in the average process for the final distance.\n
  /// If parameter "PartDistance" is false this is the final distance averaged to a distance with requested standard deviation.\n
  /// Unit is 1/100mm </para>
  /// <para> [<paramref name="amplitude"/>]: Averaged amplitude </para>
  /// <para> [<paramref name="stdDeviation"/>]: Reached standard deviation </para>
  /// <para> [<paramref name="partDistance"/>]: "True" if this was the final event with an averaged distance with requested standard deviation.\n
  /// If "False" the distance and deviation is a progress information about the average process. </para>
  /// </summary>
  public StdDistance_Event( TSyncTime measureTime, TU32 distance, TU32 amplitude, TD64 stdDeviation, TBool partDistance )
  {
   // The values are stored as given; the unit of the distance, hundredths of a millimetre, is not
   // checked here. For example 123456 means 1234.56 mm.
   this.measureTime = measureTime;
   this.distance = distance;
   this.amplitude = amplitude;
   this.stdDeviation = stdDeviation;
   this.partDistance = partDistance;
  }

  /// <summary>
  /// No description is given, so property grids show the time without help text.
  /// </summary>
  [Description(null)]
  public TSyncTime MeasureTime
  {
   get { return (TSyncTime)measureTime; }
   set { measureTime = value; }
  }

  ///<summary> If parameter "PartDistance" is true this distance parameter is showing progress in the average process for the final distance.\n
/// If parameter "PartDistance" is false this is the final distance averaged to a distance with requested standard deviation.\n
/// Unit is 1/100mm </summary>
  [Description("If parameter \"PartDistance\" is true this distance parameter is showing progress in the average process for the final distance.\nIf parameter \"PartDistance\" is false this is the final distance averaged to a distance with requested standard deviation.\nUnit is 1/100mm")]
  public TU32 Distance
  {
   get { return (TU32)distance; }
   set { distance = value; }
  }

  ///<summary> Averaged amplitude </summary>
  [Description("Averaged amplitude")]
  public TU32 Amplitude
  {
   get { return (TU32)amplitude; }
   set { amplitude = value; }
  }

  ///<summary> Reached standard deviation </summary>
  [Description("Reached standard deviation")]
  public TD64 StdDeviation
  {
   get { return (TD64)stdDeviation; }
   set { stdDeviation = value; }
  }

  ///<summary> "True" if this was the final event with an averaged distance with requested standard deviation.\n
/// If "False" the distance and deviation is a progress information about the average process. </summary>
  [Description("\"True\" if this was the final event with an averaged distance with requested standard deviation.\nIf \"False\" the distance and deviation is a progress information about the average process.")]
  public TBool PartDistance
  {
   get { return (TBool)partDistance; }
   set { partDistance = value; }
  }

  /// <summary>
  /// Function ID of StdDistance.
  /// </summary>
  [Browsable(false)]
  public override byte Func_Id { get { return Id; } }

  /// <summary>
  /// If true, the data in the external command is only meant as internal commands \n
  /// send on the serial communication IF on the Device Service between Device Service and Device Adaption software. \n
  /// These commands are never sent over TCP/IP from MIC to the Device Adaption software in MIC Main .
  /// </summary>
  [DefaultValue( false )]
  public override bool IsInternal { get { return false; } }

  /// <summary>
  /// Function name of StdDistance as string.
  /// </summary>
  [Browsable(false)]
  public override string Func_Name { get { return "StdDistance"; } }

  /// <summary>
  /// Function InterfaceID of StdDistance.
  /// </summary>
  [Browsable(false)]
  public override byte Func_InterfaceId{ get { return 0x15; } }

  /// <summary>
  /// Serializes class members binary data into the given stream.
  /// </summary>
  public override void ToBinaryStream( BinaryWriter writer )
  {
   try
   {
    ((Brimeto.Types.Devices.DeviceValueType)measureTime).ToBinaryStream( writer );
    ((Brimeto.Types.Devices.DeviceValueType)distance).ToBinaryStream( writer );
    ((Brimeto.Types.Devices.DeviceValueType)amplitude).ToBinaryStream( writer );
    ((Brimeto.Types.Devices.DeviceValueType)stdDeviation).ToBinaryStream( writer );
    ((Brimeto.Types.Devices.DeviceValueType)partDistance).ToBinaryStream( writer );
   }
   catch( Exception)
   {
    throw;
   }
  }

  /// <summary>
  /// Deserializes binary data in a stream and populates the class members.
  /// <para> reader: binary stream to read data from. </para>
  /// <para> count:  Total number of bytes to read from the stream. </para>
  /// </summary>
  public override void ParseBinaryStream( BinaryReader reader, int count )
  {
   try
   {
    // Reads time, distance, amplitude, deviation and the part flag in the order they were written;
    // if one is moved, every later field is read wrongly.
    Globals.UnPack<TSyncTime>( reader, out measureTime );
    Globals.UnPack<TU32>( reader, out distance );
    Globals.UnPack<TU32>( reader, out amplitude );
    Globals.UnPack<TD64>( reader, out stdDeviation );
    Globals.UnPack<TBool>( reader, out partDistance );
    Parsed = ParsedStatus.Ok;
   }
   catch( Exception)
   {
    // If a read fails part way, the earlier fields keep their new values and only the Parsed
    // status shows the failure.
    Parsed = ParsedStatus.Error;
    throw;
   }
  }
 }
}
