using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally;
using System.ComponentModel;
using System.IO;
using System;

namespace Brimeto.Sally.InstrumentManager
{
  /// <summary>
  /// Request half of message 42. It stops the calculation started by message 41, and its
  /// description says the same completion event is sent afterwards.
  /// </summary>
  [RequestAttribute]
  [Description( @"Triggers the HW to abort the calculation of the collimation error of the Tracker. A TrackerCollimationErrorCalculationComplete event will be sent when it's done," )]
  public class StopTrackerCollimationErrorCalc_Request : DeviceRequest<StopTrackerCollimationErrorCalc_Request>
  {
    /// <summary>Message Identifier</summary>
    public const byte Id = 42;

    #region Constructors
    public StopTrackerCollimationErrorCalc_Request()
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
    public override string Func_Name { get { return "StopTrackerCollimationErrorCalc"; } }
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
      // This is an empty request with nothing to serialize.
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
        // Nothing is read, so parsing cannot fail.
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
