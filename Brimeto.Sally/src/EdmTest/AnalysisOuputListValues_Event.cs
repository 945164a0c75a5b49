using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
 ///<summary>
 ///This event is used to send values to the output list window, on Analysis tab.
 ///</summary>
 [DeviceEvent]
 public class AnalysisOuputListValues_Event : DeviceEventFromServer<AnalysisOuputListValues_Event>
 {
  /// <summary>
  /// Function ID of AnalysisOuputListValues.
  /// </summary>
  public const byte Id = 7;

  /// <summary>
  /// Each element is one row: X goes to column 1, Y1 to column 2 and Y2 to column 3.
  /// </summary>
  private TArray<AnalysisValues> values;

  /// <summary>
  /// Default CTOR
  /// <para> Creates a new instance of AnalysisOuputListValues </para>
  ///</summary>
  public AnalysisOuputListValues_Event()
  {
   // An empty array by default, which adds no rows on the receiver's side.
   values = new TArray<AnalysisValues>();
  }

  /// <summary>
  /// CTOR
  /// <para> Creates a new instance of AnalysisOuputListValues. </para>
  /// <para> Initialises all members with the given values. </para>
  /// <para> [<paramref name="values"/>]: An array with X, Y1 and Y2 values for adding to the Analysis ouput list control.\n
  /// X values shall be added to column 1, Y1 values to column 2 and Y2 values to column 3.\n
  /// OBS, the output list control may earlier hade a setting for only use of 2 columns, then shall the Y2 values be ignored. </para>
  /// </summary>
  public AnalysisOuputListValues_Event( TArray<AnalysisValues> values )
  {
   // Stored as given; the text says to send the list settings event first, but nothing here
   // enforces that order.
   this.values = values;
  }

  ///<summary> An array with X, Y1 and Y2 values for adding to the Analysis ouput list control.\n
/// X values shall be added to column 1, Y1 values to column 2 and Y2 values to column 3.\n
/// OBS, the output list control may earlier hade a setting for only use of 2 columns, then shall the Y2 values be ignored. </summary>
  [Description("An array with X, Y1 and Y2 values for adding to the Analysis ouput list control.\nX values shall be added to column 1, Y1 values to column 2 and Y2 values to column 3.\nOBS, the output list control may earlier hade a setting for only use of 2 columns, then shall the Y2 values be ignored.")]
  public AnalysisValues[] Values
  {
   // With only two active columns the text says the receiver drops Y2, yet Y2 is still carried on
   // the wire.
   get { return (AnalysisValues[])values; }
   set { values = (TArray<AnalysisValues>)value; }
  }

  /// <summary>
  /// Function ID of AnalysisOuputListValues.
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
  /// Function name of AnalysisOuputListValues as string.
  /// </summary>
  [Browsable(false)]
  public override string Func_Name { get { return "AnalysisOuputListValues"; } }

  /// <summary>
  /// Function InterfaceID of AnalysisOuputListValues.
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
    // The array write includes the row count, so the receiver can append every row in one step.
    values.ToBinaryStream( writer );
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
    // Replaces the stored array with the rows read from the stream.
    Globals.UnPack<TArray<AnalysisValues>>( reader, out values );
    Parsed = ParsedStatus.Ok;
   }
   catch( Exception)
   {
    // Error is marked before the rethrow so that partial rows are not taken as valid.
    Parsed = ParsedStatus.Error;
    throw;
   }
  }
 }
}
