using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally;
using System.ComponentModel;
using System.IO;
using System;

namespace Brimeto.Sally.InstrumentManager
{
  /// <summary>
  /// Request half of message 37. Its answer is the empty response below; the measurement itself
  /// arrives again as a separate MeasurementComplete_Event.
  /// </summary>
  [Description( "Triggers the HW to resend the last MeasurementComplete_Event" )]
  [RequestAttribute]
  public class FireLastMeasurement_Request : DeviceRequest<FireLastMeasurement_Request>
  {
    /// <summary>Message Identifier</summary>
    public const byte Id = 37;

    #region Constructors
    public FireLastMeasurement_Request()
    {
    }

    #endregion
    #region Public Properties
    /// <summary>
    /// Message is external at default, override this by sending a
    /// SendInternalsMessage executing an Execute.
    /// It might just do a sendmessage to the internal receipt manager,
    /// or do other clever things, like queue if congested.
    /// </summary>
    [DefaultValue( false )]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>Message Identifier</summary>
    [Browsable( false )]
    public override byte Func_Id { get { return Id; } }
    /// <summary>Message Name</summary>
    [Browsable( false )]
    public override string Func_Name { get { return "FireLastMeasurement"; } }
    /// <summary>Interface Identifier it this goes with</summary>
    [Browsable( false )]
    public override byte Func_InterfaceId { get { return 14; } }

    /// <summary>Default time out in seconds for this message, 0 means default for connection</summary>
    [Browsable( false )]
    public override TU16 DefaultTimeOut { get { return 0; } }
    #endregion
    #region Methods
    /// <summary>
    /// Message can serialize itself to a stream.
    /// </summary>
    /// <exception cref="Exception"></exception>
    public override void ToBinaryStream( BinaryWriter writer )
    {
      // This request writes no payload.
      try
      {
      }
      catch( Exception ) { throw; }
    }

    /// <summary>
    /// Message can Parse itself from a stream.
    /// </summary>
    /// <exception cref="Exception"></exception>
    public override void ParseBinaryStream( BinaryReader reader, int count )
    {
      try
      {
        // Nothing is read, so parsing always succeeds.
        Parsed = ParsedStatus.Success;
      }
      catch( Exception ) 
      {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
    #endregion
    #region Private Variables

	#endregion
  }
}
