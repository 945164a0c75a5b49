using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
 ///<summary>
 ///This event is used to change settings for the buttons on the Analysis tab.On Analysis tab there are 16 buttons, but only the 8 first with action event atached to it can by changed from this event.\n
 ///To be able to change anny setting on those 8 buttons a callback function shall be imlemented where the action need to be the edit of a button setting.
 ///</summary>
 [DeviceEvent]
 public class AnalysisBtnSettings_Event : DeviceEventFromServer<AnalysisBtnSettings_Event>
 {
  /// <summary>
  /// Function ID of AnalysisBtnSettings.
  /// </summary>
  public const byte Id = 5;

  /// <summary>
  /// The text speaks of 16 buttons with only the first 8 editable, but no count is enforced here;
  /// the array length sent is whatever the caller supplies.
  /// </summary>
  private TArray<AnalysisBtnControl> btnSettings;

  /// <summary>
  /// Default CTOR
  /// <para> Creates a new instance of AnalysisBtnSettings </para>
  ///</summary>
  public AnalysisBtnSettings_Event()
  {
   // An empty array by default, so a default event carries zero button settings and is still valid
   // to write.
   btnSettings = new TArray<AnalysisBtnControl>();
  }

  /// <summary>
  /// CTOR
  /// <para> Creates a new instance of AnalysisBtnSettings. </para>
  /// <para> Initialises all members with the given values. </para>
  /// <para> [<paramref name="btnSettings"/>]: An array with settings for all buttons on the Analysis tab. </para>
  /// </summary>
  public AnalysisBtnSettings_Event( TArray<AnalysisBtnControl> btnSettings )
  {
   // The given array is stored as is, so changing it after building the event changes what will be
   // sent.
   this.btnSettings = btnSettings;
  }

  ///<summary> An array with settings for all buttons on the Analysis tab. </summary>
  [Description("An array with settings for all buttons on the Analysis tab.")]
  public AnalysisBtnControl[] BtnSettings
  {
   // Setting this property swaps the whole array; there is no way here to update a single button.
   get { return (AnalysisBtnControl[])btnSettings; }
   set { btnSettings = (TArray<AnalysisBtnControl>)value; }
  }

  /// <summary>
  /// Function ID of AnalysisBtnSettings.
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
  /// Function name of AnalysisBtnSettings as string.
  /// </summary>
  [Browsable(false)]
  public override string Func_Name { get { return "AnalysisBtnSettings"; } }

  /// <summary>
  /// Function InterfaceID of AnalysisBtnSettings.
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
    // The array write includes the element count, so the receiver learns how many buttons are set.
    btnSettings.ToBinaryStream( writer );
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
    // Reads back exactly the element count that was written, whatever the number of buttons on the
    // tab.
    Globals.UnPack<TArray<AnalysisBtnControl>>( reader, out btnSettings );
    Parsed = ParsedStatus.Ok;
   }
   catch( Exception)
   {
    // On failure Error is set before rethrowing, so a caller can drop partial button settings.
    Parsed = ParsedStatus.Error;
    throw;
   }
  }
 }
}
