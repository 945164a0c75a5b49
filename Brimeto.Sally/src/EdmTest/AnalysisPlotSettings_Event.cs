using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
 ///<summary>
 ///This event is used to configure on Plot control on the Analysis tab.
 ///</summary>
 [DeviceEvent]
 public class AnalysisPlotSettings_Event : DeviceEventFromServer<AnalysisPlotSettings_Event>
 {
  /// <summary>
  /// Function ID of AnalysisPlotSettings.
  /// </summary>
  public const byte Id = 9;

  /// <summary>
  /// Wire order follows these declarations: two flags, four texts, two colours and two marker
  /// flags.
  /// </summary>
  private TBool clear;
  private TBool secondYaxis;
  private TStringA header;
  private TStringA xaxisText;
  private TStringA y1AxisText;
  private TStringA y2AxisText;
  /// <summary>
  /// The colours are plain enums, written with the enum helper between the wrapped strings and the
  /// marker flags.
  /// </summary>
  private AnalysisColor y1CurveColor;
  private AnalysisColor y2CurveColor;
  private TBool y1UseMarker;
  private TBool y2UseMarker;

  /// <summary>
  /// Default CTOR
  /// <para> Creates a new instance of AnalysisPlotSettings </para>
  ///</summary>
  public AnalysisPlotSettings_Event()
  {
   // A default event does not clear the plot, has no second axis, uses empty texts, Red for both
   // curves and no markers.
   clear = new TBool();
   secondYaxis = new TBool();
   header = new TStringA();
   xaxisText = new TStringA();
   y1AxisText = new TStringA();
   y2AxisText = new TStringA();
   y1CurveColor = AnalysisColor.Red;
   y2CurveColor = AnalysisColor.Red;
   y1UseMarker = new TBool();
   y2UseMarker = new TBool();
  }

  /// <summary>
  /// CTOR
  /// <para> Creates a new instance of AnalysisPlotSettings. </para>
  /// <para> Initialises all members with the given values. </para>
  /// <para> [<paramref name="clear"/>]: Clear the graph. When true shall all other arguments be ignored. </para>
  /// <para> [<paramref name="secondYaxis"/>]: If true, Y2-Values shall be ploted with a second Y-Axis.\n
  /// If false, shall any Y2-Values be ignored. </para>
  /// <para> [<paramref name="header"/>]: A header text in the graph. </para>
  /// <para> [<paramref name="y1CurveColor"/>]: Color on the curve with Y1 data. </para>
  /// </summary>
  public AnalysisPlotSettings_Event( TBool clear, TBool secondYaxis, TStringA header, TStringA xaxisText, TStringA y1AxisText, TStringA y2AxisText, AnalysisColor y1CurveColor, AnalysisColor y2CurveColor, TBool y1UseMarker, TBool y2UseMarker )
  {
   // The constructor takes all ten values in wire order, but its text covers only some of them.
   this.clear = clear;
   this.secondYaxis = secondYaxis;
   this.header = header;
   this.xaxisText = xaxisText;
   this.y1AxisText = y1AxisText;
   this.y2AxisText = y2AxisText;
   this.y1CurveColor = y1CurveColor;
   this.y2CurveColor = y2CurveColor;
   this.y1UseMarker = y1UseMarker;
   this.y2UseMarker = y2UseMarker;
  }

  ///<summary> Clear the graph. When true shall all other arguments be ignored. </summary>
  [Description("Clear the graph. When true shall all other arguments be ignored.")]
  public TBool Clear
  {
   get { return (TBool)clear; }
   set { clear = value; }
  }

  ///<summary> If true, Y2-Values shall be ploted with a second Y-Axis.\n
/// If false, shall any Y2-Values be ignored. </summary>
  [Description("If true, Y2-Values shall be ploted with a second Y-Axis.\nIf false, shall any Y2-Values be ignored.")]
  public TBool SecondYaxis
  {
   get { return (TBool)secondYaxis; }
   set { secondYaxis = value; }
  }

  ///<summary> A header text in the graph. </summary>
  [Description("A header text in the graph.")]
  public TStringA Header
  {
   get { return (TStringA)header; }
   set { header = value; }
  }

  /// <summary>
  /// No descriptions are given for the axis texts, colour and marker fields, so they show no help
  /// text.
  /// </summary>
  [Description(null)]
  public TStringA XaxisText
  {
   get { return (TStringA)xaxisText; }
   set { xaxisText = value; }
  }

  [Description(null)]
  public TStringA Y1AxisText
  {
   get { return (TStringA)y1AxisText; }
   set { y1AxisText = value; }
  }

  [Description(null)]
  public TStringA Y2AxisText
  {
   get { return (TStringA)y2AxisText; }
   set { y2AxisText = value; }
  }

  ///<summary> Color on the curve with Y1 data. </summary>
  [Description("Color on the curve with Y1 data.")]
  public AnalysisColor Y1CurveColor
  {
   get { return (AnalysisColor)y1CurveColor; }
   set { y1CurveColor = value; }
  }

  [Description(null)]
  public AnalysisColor Y2CurveColor
  {
   get { return (AnalysisColor)y2CurveColor; }
   set { y2CurveColor = value; }
  }

  [Description(null)]
  public TBool Y1UseMarker
  {
   get { return (TBool)y1UseMarker; }
   set { y1UseMarker = value; }
  }

  [Description(null)]
  public TBool Y2UseMarker
  {
   get { return (TBool)y2UseMarker; }
   set { y2UseMarker = value; }
  }

  /// <summary>
  /// Function ID of AnalysisPlotSettings.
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
  /// Function name of AnalysisPlotSettings as string.
  /// </summary>
  [Browsable(false)]
  public override string Func_Name { get { return "AnalysisPlotSettings"; } }

  /// <summary>
  /// Function InterfaceID of AnalysisPlotSettings.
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
    ((Brimeto.Types.Devices.DeviceValueType)secondYaxis).ToBinaryStream( writer );
    ((Brimeto.Types.Devices.DeviceValueType)header).ToBinaryStream( writer );
    ((Brimeto.Types.Devices.DeviceValueType)xaxisText).ToBinaryStream( writer );
    ((Brimeto.Types.Devices.DeviceValueType)y1AxisText).ToBinaryStream( writer );
    ((Brimeto.Types.Devices.DeviceValueType)y2AxisText).ToBinaryStream( writer );
    // The two colours must be written here, after the axis texts and before the markers, so the
    // reader stays aligned.
    CalrivoSerializeRoot.WriteEnum<AnalysisColor>( y1CurveColor, writer );
    CalrivoSerializeRoot.WriteEnum<AnalysisColor>( y2CurveColor, writer );
    ((Brimeto.Types.Devices.DeviceValueType)y1UseMarker).ToBinaryStream( writer );
    ((Brimeto.Types.Devices.DeviceValueType)y2UseMarker).ToBinaryStream( writer );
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
    // Reads in the same order as the write; swapping any two lines shifts every field after them.
    Globals.UnPack<TBool>( reader, out clear );
    Globals.UnPack<TBool>( reader, out secondYaxis );
    Globals.UnPack<TStringA>( reader, out header);
    Globals.UnPack<TStringA>( reader, out xaxisText);
    Globals.UnPack<TStringA>( reader, out y1AxisText);
    Globals.UnPack<TStringA>( reader, out y2AxisText);
    // The Y1 colour is read before the Y2 colour, matching the write order.
    y1CurveColor = (AnalysisColor)CalrivoSerializeRoot.ReadEnum<AnalysisColor>( reader );
    y2CurveColor = (AnalysisColor)CalrivoSerializeRoot.ReadEnum<AnalysisColor>( reader );
    Globals.UnPack<TBool>( reader, out y1UseMarker );
    Globals.UnPack<TBool>( reader, out y2UseMarker );
    Parsed = ParsedStatus.Ok;
   }
   catch( Exception)
   {
    // Earlier fields keep their new values after a failure; only the Parsed status shows the event
    // is bad.
    Parsed = ParsedStatus.Error;
    throw;
   }
  }
 }
}
