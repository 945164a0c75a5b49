using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
 ///<summary>
 ///This is the event used when 2 byte ADC resolution is used.\n It transfers an array of 'RawDistanceData' structs.
 ///</summary>
 [DeviceEvent]
 public class RawDistanceDataEv2_Event : DeviceEventFromServer<RawDistanceDataEv2_Event>
 {
  /// <summary>
  /// Function ID of RawDistanceDataEv2.
  /// </summary>
  public const byte Id = 2;

  /// <summary>
  /// The wire form of this event is the array alone, so its element layout sets the whole payload.
  /// </summary>
  private TArray<RawDistanceData2> rawDistanceData;

  /// <summary>
  /// Default CTOR
  /// <para> Creates a new instance of RawDistanceDataEv2 </para>
  ///</summary>
  public RawDistanceDataEv2_Event()
  {
   // Starts as an empty array rather than null so that writing a default-built event does not
   // fail.
   rawDistanceData = new TArray<RawDistanceData2>();
  }

  /// <summary>
  /// CTOR
  /// <para> Creates a new instance of RawDistanceDataEv2. </para>
  /// <para> Initialises all members with the given values. </para>
  /// <para> [<paramref name="rawDistanceData"/>]: An array of "RawDistanceData2" types. </para>
  /// </summary>
  public RawDistanceDataEv2_Event( TArray<RawDistanceData2> rawDistanceData )
  {
   // The array passed in is stored as given, not copied, so later changes to it show up in this
   // event.
   this.rawDistanceData = rawDistanceData;
  }

  ///<summary> An array of "RawDistanceData2" types. </summary>
  [Description("An array of \"RawDistanceData2\" types.")]
  public RawDistanceData2[] RawDistanceData
  {
   // Both directions go through the array type's conversions; setting the property replaces the
   // stored array.
   get { return (RawDistanceData2[])rawDistanceData; }
   set { rawDistanceData = (TArray<RawDistanceData2>)value; }
  }

  /// <summary>
  /// Function ID of RawDistanceDataEv2.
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
  /// Function name of RawDistanceDataEv2 as string.
  /// </summary>
  [Browsable(false)]
  public override string Func_Name { get { return "RawDistanceDataEv2"; } }

  /// <summary>
  /// Function InterfaceID of RawDistanceDataEv2.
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
    rawDistanceData.ToBinaryStream( writer );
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
    // UnPack assigns a new array through the out parameter, so a prior array is replaced and not
    // filled in.
    Globals.UnPack<TArray<RawDistanceData2>>( reader, out rawDistanceData );
    Parsed = ParsedStatus.Ok;
   }
   catch( Exception)
   {
    // Marks the event as bad before the exception leaves, so a partly read array is not taken as
    // valid.
    Parsed = ParsedStatus.Error;
    throw;
   }
  }
 }
}
