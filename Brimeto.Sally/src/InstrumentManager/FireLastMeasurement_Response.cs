using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
  /// <summary>
  /// Response half of message 37. It only acknowledges the request, and the measurement data does
  /// not travel in it.
  /// </summary>
  [Description( "Triggers the HW to resend the last MeasurementComplete_Event" )]
  [ResponseAttribute]
  public class FireLastMeasurement_Response : DeviceResponse<FireLastMeasurement_Response>
  {
    /// <summary>Message Identifier</summary>
    public const byte Id = 37;

    #region Constructors
    public FireLastMeasurement_Response()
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
      // The response has no payload.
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
        // Parsing reads nothing and always succeeds.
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
