using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
 ///<summary>
 ///This is the event used when "fine ADC resolution" is used while measuring distance. \n
 ///It transfers an array of 'FineSample' records. It is used for examination of the signal \n
 ///used while measuring the distance.
 ///</summary>
 [DeviceEvent]
 public class SampleDataFine_Event : DeviceEventFromServer<SampleDataFine_Event>
 {
  /// <summary>
  /// Function ID of SampleDataFine.
  /// </summary>
  public const byte Id = 4;

  /// <summary>
  /// The samples are sent as a typed array, not as a blob like the raw data blob event.
  /// </summary>
  private TArray<FineSample> sample;

  /// <summary>
  /// Default CTOR
  /// <para> Creates a new instance of SampleDataFine </para>
  ///</summary>
  public SampleDataFine_Event()
  {
   // Empty by default so that writing a default-built event always succeeds.
   sample = new TArray<FineSample>();
  }

  /// <summary>
  /// CTOR
  /// <para> Creates a new instance of SampleDataFine. </para>
  /// <para> Initialises all members with the given values. </para>
  /// </summary>
  public SampleDataFine_Event( TArray<FineSample> sample )
  {
   // The array is taken as given, not copied, and it is not checked for null.
   this.sample = sample;
  }

  /// <summary>
  /// No description is given, so this field shows no help text in property views.
  /// </summary>
  [Description(null)]
  public FineSample[] Sample
  {
   get { return (FineSample[])sample; }
   set { sample = (TArray<FineSample>)value; }
  }

  /// <summary>
  /// Function ID of SampleDataFine.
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
  /// Function name of SampleDataFine as string.
  /// </summary>
  [Browsable(false)]
  public override string Func_Name { get { return "SampleDataFine"; } }

  /// <summary>
  /// Function InterfaceID of SampleDataFine.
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
    // The array writes its own count and elements, so no extra length field is needed here.
    sample.ToBinaryStream( writer );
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
    // The count argument is ignored; the array's own header decides how much is read.
    Globals.UnPack<TArray<FineSample>>( reader, out sample );
    Parsed = ParsedStatus.Ok;
   }
   catch( Exception)
   {
    // Any failure leaves Parsed set to Error before the exception is passed on.
    Parsed = ParsedStatus.Error;
    throw;
   }
  }
 }
}
