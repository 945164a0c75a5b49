using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
 ///<summary>
 ///This is the event used when 2 byte ADC resolution is used.\n
 ///It transfers data stream of rawDistance data2 <see cref= "RawDistanceDataEv2"/>
 ///</summary>
 [DeviceEvent]
 public class RawDistanceDataBlob2_Event : DeviceEventFromServer<RawDistanceDataBlob2_Event>
 {
  /// <summary>
  /// Function ID of RawDistanceDataBlob2.
  /// </summary>
  public const byte Id = 3;

  /// <summary>
  /// Holds the samples as one opaque blob; this event does not split it into records, the receiver
  /// must.
  /// </summary>
  private TBlob rawDistanceData;

  /// <summary>
  /// Default CTOR
  /// <para> Creates a new instance of RawDistanceDataBlob2 </para>
  ///</summary>
  public RawDistanceDataBlob2_Event()
  {
   // An empty blob by default keeps the write path from meeting a null field.
   rawDistanceData = new TBlob();
  }

  /// <summary>
  /// CTOR
  /// <para> Creates a new instance of RawDistanceDataBlob2. </para>
  /// <para> Initialises all members with the given values. </para>
  /// <para> [<paramref name="rawDistanceData"/>]: Data in the Tblob is a stream with "RawDistanceData" types. </para>
  /// </summary>
  public RawDistanceDataBlob2_Event( TBlob rawDistanceData )
  {
   // The blob is stored as given, so the caller and this event share the same instance.
   this.rawDistanceData = rawDistanceData;
  }

  ///<summary> Data in the Tblob is a stream with "RawDistanceData" types. </summary>
  [Description("Data in the Tblob is a stream with \"RawDistanceData\" types.")]
  public Brimeto.Types.TBlob RawDistanceData
  {
   get { return (Brimeto.Types.TBlob)rawDistanceData; }
   set { rawDistanceData = value; }
  }

  /// <summary>
  /// Function ID of RawDistanceDataBlob2.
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
  /// Function name of RawDistanceDataBlob2 as string.
  /// </summary>
  [Browsable(false)]
  public override string Func_Name { get { return "RawDistanceDataBlob2"; } }

  /// <summary>
  /// Function InterfaceID of RawDistanceDataBlob2.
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
    ((Brimeto.Types.Devices.DeviceValueType)rawDistanceData).ToBinaryStream( writer );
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
    // Read with the same generic unpack as the other events, which keeps the read and write
    // layouts matched.
    Globals.UnPack<TBlob>( reader, out rawDistanceData);
    Parsed = ParsedStatus.Ok;
   }
   catch( Exception)
   {
    // Error is recorded first so a caller can tell a broken blob from a good one after catching.
    Parsed = ParsedStatus.Error;
    throw;
   }
  }
 }
}
