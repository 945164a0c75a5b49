using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
 ///<summary>
 ///This event is used for settings and clear of the output list window on Analysis tab.This event shall be used before any data is sent to the output list using event 'AnalysisOutputListControlValues'
 ///</summary>
 [DeviceEvent]
 public class AnalysisOutputListSettings_Event : DeviceEventFromServer<AnalysisOutputListSettings_Event>
 {
  /// <summary>
  /// Function ID of AnalysisOutputListSettings.
  /// </summary>
  public const byte Id = 6;

  /// <summary>
  /// Field order here is the wire order: clear, columns, and then the three headings.
  /// </summary>
  private TBool clear;
  /// <summary>
  /// The text allows 1 to 3 columns, but nothing here checks it; a zero or larger value is sent
  /// unchanged.
  /// </summary>
  private TU32 columns;
  private TStringA column1HeadingText;
  private TStringA column2HeadingText;
  /// <summary>
  /// All three headings are always sent, even when fewer columns are active.
  /// </summary>
  private TStringA column3HeadingText;

  /// <summary>
  /// Default CTOR
  /// <para> Creates a new instance of AnalysisOutputListSettings </para>
  ///</summary>
  public AnalysisOutputListSettings_Event()
  {
   // A default event has clear false, zero columns and empty headings, so zero is outside the
   // stated 1 to 3 range until Columns is set.
   clear = new TBool();
   columns = new TU32();
   column1HeadingText = new TStringA();
   column2HeadingText = new TStringA();
   column3HeadingText = new TStringA();
  }

  /// <summary>
  /// CTOR
  /// <para> Creates a new instance of AnalysisOutputListSettings. </para>
  /// <para> Initialises all members with the given values. </para>
  /// <para> [<paramref name="clear"/>]: If true, clear values in output list control on Analysis tab.\n
  /// Other arguments in event shall be ignored, not changed. </para>
  /// <para> [<paramref name="columns"/>]: This arguments show how many columns that shall be active.\n
  /// Allowed values are 1 - 3 columns. </para>
  /// <para> [<paramref name="column1HeadingText"/>]: Heading text above output window in column one, </para>
  /// <para> [<paramref name="column2HeadingText"/>]: Heading text above output window in column two, </para>
  /// <para> [<paramref name="column3HeadingText"/>]: Heading text above output window in column three, </para>
  /// </summary>
  public AnalysisOutputListSettings_Event( TBool clear, TU32 columns, TStringA column1HeadingText, TStringA column2HeadingText, TStringA column3HeadingText )
  {
   // Arguments are stored without checks; keeping to the column range is up to the caller.
   this.clear = clear;
   this.columns = columns;
   this.column1HeadingText = column1HeadingText;
   this.column2HeadingText = column2HeadingText;
   this.column3HeadingText = column3HeadingText;
  }

  ///<summary> If true, clear values in output list control on Analysis tab.\n
/// Other arguments in event shall be ignored, not changed. </summary>
  [Description("If true, clear values in output list control on Analysis tab.\nOther arguments in event shall be ignored, not changed.")]
  public TBool Clear
  {
   get { return (TBool)clear; }
   set { clear = value; }
  }

  ///<summary> This arguments show how many columns that shall be active.\n
/// Allowed values are 1 - 3 columns. </summary>
  [Description("This arguments show how many columns that shall be active.\nAllowed values are 1 - 3 columns.")]
  public TU32 Columns
  {
   get { return (TU32)columns; }
   set { columns = value; }
  }

  ///<summary> Heading text above output window in column one, </summary>
  [Description("Heading text above output window in column one,")]
  public TStringA Column1HeadingText
  {
   get { return (TStringA)column1HeadingText; }
   set { column1HeadingText = value; }
  }

  ///<summary> Heading text above output window in column two, </summary>
  [Description("Heading text above output window in column two,")]
  public TStringA Column2HeadingText
  {
   get { return (TStringA)column2HeadingText; }
   set { column2HeadingText = value; }
  }

  ///<summary> Heading text above output window in column three, </summary>
  [Description("Heading text above output window in column three,")]
  public TStringA Column3HeadingText
  {
   get { return (TStringA)column3HeadingText; }
   set { column3HeadingText = value; }
  }

  /// <summary>
  /// Function ID of AnalysisOutputListSettings.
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
  /// Function name of AnalysisOutputListSettings as string.
  /// </summary>
  [Browsable(false)]
  public override string Func_Name { get { return "AnalysisOutputListSettings"; } }

  /// <summary>
  /// Function InterfaceID of AnalysisOutputListSettings.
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
    ((Brimeto.Types.Devices.DeviceValueType)clear).ToBinaryStream( writer );
    ((Brimeto.Types.Devices.DeviceValueType)columns).ToBinaryStream( writer );
    ((Brimeto.Types.Devices.DeviceValueType)column1HeadingText).ToBinaryStream( writer );
    ((Brimeto.Types.Devices.DeviceValueType)column2HeadingText).ToBinaryStream( writer );
    ((Brimeto.Types.Devices.DeviceValueType)column3HeadingText).ToBinaryStream( writer );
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
    // Must read in the same order as the write: the bool, the count, then the three strings.
    Globals.UnPack<TBool>( reader, out clear );
    Globals.UnPack<TU32>( reader, out columns );
    // Each string carries its own length, so an empty heading still takes room in the stream.
    Globals.UnPack<TStringA>( reader, out column1HeadingText);
    Globals.UnPack<TStringA>( reader, out column2HeadingText);
    Globals.UnPack<TStringA>( reader, out column3HeadingText);
    Parsed = ParsedStatus.Ok;
   }
   catch( Exception)
   {
    // Any heading that was already read keeps its new value after a failure; only Parsed shows it.
    Parsed = ParsedStatus.Error;
    throw;
   }
  }
 }
}
