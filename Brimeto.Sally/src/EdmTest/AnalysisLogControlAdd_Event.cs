using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
 ///<summary>
 ///This event is used to add lines of text in the log window, on Analysis tab.
 ///</summary>
 [DeviceEvent]
 public class AnalysisLogControlAdd_Event : DeviceEventFromServer<AnalysisLogControlAdd_Event>
 {
  /// <summary>
  /// Function ID of AnalysisLogControlAdd.
  /// </summary>
  public const byte Id = 8;

  /// <summary>
  /// Wire order is the clear flag, then the colour enum, then the text line.
  /// </summary>
  private TBool clear;
  /// <summary>
  /// The colour is held as a plain enum and uses the enum helper rather than a device value
  /// wrapper.
  /// </summary>
  private AnalysisColor color;
  private TStringA textLine;

  /// <summary>
  /// Default CTOR
  /// <para> Creates a new instance of AnalysisLogControlAdd </para>
  ///</summary>
  public AnalysisLogControlAdd_Event()
  {
   clear = new TBool();
   // A default event gets Red as its colour, not the first member of the enum.
   color = AnalysisColor.Red;
   textLine = new TStringA();
  }

  /// <summary>
  /// CTOR
  /// <para> Creates a new instance of AnalysisLogControlAdd. </para>
  /// <para> Initialises all members with the given values. </para>
  /// <para> [<paramref name="clear"/>]: If true shall the log window be cleared. </para>
  /// <para> [<paramref name="textLine"/>]: Add this line to the log window on Analysis tab. </para>
  /// </summary>
  public AnalysisLogControlAdd_Event( TBool clear, AnalysisColor color, TStringA textLine )
  {
   // The colour has no documented meaning beyond the text line it goes with; it is stored as
   // given.
   this.clear = clear;
   this.color = color;
   this.textLine = textLine;
  }

  ///<summary> If true shall the log window be cleared. </summary>
  [Description("If true shall the log window be cleared.")]
  public TBool Clear
  {
   get { return (TBool)clear; }
   set { clear = value; }
  }

  /// <summary>
  /// No description is given, so the colour shows no help text.
  /// </summary>
  [Description(null)]
  public AnalysisColor Color
  {
   get { return (AnalysisColor)color; }
   set { color = value; }
  }

  ///<summary> Add this line to the log window on Analysis tab. </summary>
  [Description("Add this line to the log window on Analysis tab.")]
  public TStringA TextLine
  {
   get { return (TStringA)textLine; }
   set { textLine = value; }
  }

  /// <summary>
  /// Function ID of AnalysisLogControlAdd.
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
  /// Function name of AnalysisLogControlAdd as string.
  /// </summary>
  [Browsable(false)]
  public override string Func_Name { get { return "AnalysisLogControlAdd"; } }

  /// <summary>
  /// Function InterfaceID of AnalysisLogControlAdd.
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
    // The enum helper is placed between two wrapped values, so the reader must call the matching
    // ReadEnum at this exact point.
    CalrivoSerializeRoot.WriteEnum<AnalysisColor>( color, writer );
    ((Brimeto.Types.Devices.DeviceValueType)textLine).ToBinaryStream( writer );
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
    Globals.UnPack<TBool>( reader, out clear );
    // Reads the colour after the clear flag and before the text, matching the write order.
    color = (AnalysisColor)CalrivoSerializeRoot.ReadEnum<AnalysisColor>( reader );
    Globals.UnPack<TStringA>( reader, out textLine);
    Parsed = ParsedStatus.Ok;
   }
   catch( Exception)
   {
    // Error is set before the exception leaves, so a caller can ignore a half-read line.
    Parsed = ParsedStatus.Error;
    throw;
   }
  }
 }
}
