using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
 ///<summary>
 ///This event is sent from the SallyServer to the SallyClient to indicate the power state of the RF-board has changed to the state being indicated as an argument of this event.
 ///</summary>
 [DeviceEvent]
 public class RfePowerStateEv_Event : DeviceEventFromServer<RfePowerStateEv_Event>
 {
  /// <summary>
  /// Function ID of RfePowerStateEv.
  /// </summary>
  public const byte Id = 1;

  /// <summary>
  /// Held as the enum value itself and written through the enum helper, so it is never a wrapped
  /// device value like the fields of the other events.
  /// </summary>
  private RfePowerState state;

  /// <summary>
  /// Default CTOR
  /// <para> Creates a new instance of RfePowerStateEv </para>
  ///</summary>
  public RfePowerStateEv_Event()
  {
   // A new event reports Off until a state is given, so a default-built event that is parsed and
   // fails still holds Off.
   state = RfePowerState.Off;
  }

  /// <summary>
  /// CTOR
  /// <para> Creates a new instance of RfePowerStateEv. </para>
  /// <para> Initialises all members with the given values. </para>
  /// <para> [<paramref name="state"/>]: The power state now reached. </para>
  /// </summary>
  public RfePowerStateEv_Event( RfePowerState state )
  {
   this.state = state;
  }

  ///<summary> The power state now reached. </summary>
  [Description("The power state now reached.")]
  public RfePowerState State
  {
   get { return (RfePowerState)state; }
   set { state = value; }
  }

  /// <summary>
  /// Function ID of RfePowerStateEv.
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
  /// Function name of RfePowerStateEv as string.
  /// </summary>
  [Browsable(false)]
  public override string Func_Name { get { return "RfePowerStateEv"; } }

  /// <summary>
  /// Function InterfaceID of RfePowerStateEv.
  /// </summary>
  [Browsable(false)]
  public override byte Func_InterfaceId{ get { return 0x15; } }

  /// <summary>
  /// Serializes class members binary data into the given stream.
  /// </summary>
  public override void ToBinaryStream( BinaryWriter writer )
  {
   // The catch only rethrows, so any writer failure reaches the caller unchanged and nothing is
   // written back into this event.
   try
   {
    CalrivoSerializeRoot.WriteEnum<RfePowerState>( state, writer );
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
    // The count argument is not used; the enum helper alone decides how many bytes are read.
    state = (RfePowerState)CalrivoSerializeRoot.ReadEnum<RfePowerState>( reader );
    Parsed = ParsedStatus.Ok;
   }
   catch( Exception)
   {
    // Error is set before rethrowing so a caller that catches the exception can still see that
    // this event holds no valid state.
    Parsed = ParsedStatus.Error;
    throw;
   }
  }
 }
}
