using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
  /// <summary>
  /// Request half of message 35. Its only payload is the number of calibration points, and the
  /// instrument stores the result as TiltFieldCalibration.
  /// </summary>
  [RequestAttribute]
  [Description( "Performs offset calibration of the tilt sensor and stores values to variable TiltFieldCalibration" )]
  public class CalibrateTiltOffset_Request : DeviceRequest<CalibrateTiltOffset_Request>
  {
    /// <summary>Message Identifier</summary>
    public const byte Id = 35;

    #region Constructors
    public CalibrateTiltOffset_Request()
    {
      // The default is the raw zero value of CalibrationPoints. Set NumberOfPoints before sending
      // unless zero is the intended choice.
      numberOfPoints = (CalibrationPoints)0;
    }

    /// <summary>
    /// The value is not checked here, so an enum value with no named member is sent as it is.
    /// </summary>
    public CalibrateTiltOffset_Request(CalibrationPoints numberOfPoints)
    {
      this.numberOfPoints = numberOfPoints;
    }

    #endregion
    #region Public Properties

    [Description( @"Number of points that should be used in the calibration" )]
    public CalibrationPoints NumberOfPoints 
    {
      set { numberOfPoints = value; } 
      get { return numberOfPoints; }
    }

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
      try
      {
        // The enum is the only field, so the request payload is just this one encoded value.
        CalrivoSerializeRoot.WriteEnum( numberOfPoints, writer );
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
        // Parsing is the mirror of ToBinaryStream; a stream too short to hold the enum throws and
        // marks the message Failed.
        numberOfPoints = (CalibrationPoints)CalrivoSerializeRoot.ReadEnum<CalibrationPoints>( reader );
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
    private CalibrationPoints numberOfPoints;

	#endregion
  }
}
