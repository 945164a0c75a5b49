using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
  /// <summary>
  /// Response half of message 35. It carries no payload, and its arrival only acknowledges the
  /// calibration request.
  /// </summary>
  [ResponseAttribute]
  [Description( "Performs offset calibration of the tilt sensor and stores values to variable TiltFieldCalibration" )]
  public class CalibrateTiltOffset_Response : DeviceResponse<CalibrateTiltOffset_Response>
  {
    /// <summary>Message Identifier</summary>
    public const byte Id = 35;

    #region Constructors
    public CalibrateTiltOffset_Response()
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
    public override string Func_Name { get { return "CalibrateTiltOffset"; } }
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
      // No bytes are written, which matches a parse that reads nothing.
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
        // Success is set without reading anything; calibration values have to be fetched with
        // GetTiltCalibrationOffset (id 38).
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
