using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
  /// <summary>
  /// Response half of message 38. Its payload is one TiltOffset taken from the last field
  /// calibration.
  /// </summary>
  [ResponseAttribute]
  [Description( "Gets the offsets of the tilt sensor calibration" )]
  public class GetTiltCalibrationOffset_Response : DeviceResponse<GetTiltCalibrationOffset_Response>
  {
    /// <summary>Message Identifier</summary>
    public const byte Id = 38;

    #region Constructors
    public GetTiltCalibrationOffset_Response()
    {
      // The default constructor creates a TiltOffset so the field is never null when the response
      // is serialized.
      offset = new TiltOffset();
    }

    /// <summary>
    /// The offset is stored as passed, with no check; a null here makes ToBinaryStream throw.
    /// </summary>
    public GetTiltCalibrationOffset_Response(TiltOffset offset)
    {
      this.offset = offset;
    }

    #endregion
    #region Public Properties

    [Description( @"TiltOffset from last field calibration" )]
    public TiltOffset Offset 
    {
      set { offset = value; } 
      get { return offset; }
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
    public override string Func_Name { get { return "GetTiltCalibrationOffset"; } }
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
        // The payload is exactly what TiltOffset writes for itself, so its layout is the wire
        // layout.
        offset.ToBinaryStream( writer );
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
        // If the stream holds too few bytes for a TiltOffset, UnPack throws and the catch marks
        // the message Failed.
        Globals.UnPack( reader, out offset );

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
    private TiltOffset offset;

	#endregion
  }
}
