using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
  /// <summary>
  /// Response half of message 40. Its payload has the same single-enum layout as the
  /// SetVideoDistanceMode request.
  /// </summary>
  [Description( "Gets the mode in which the slope distances are streamed to the Ccb cameras and exposed with images and frames." )]
  [ResponseAttribute]
  public class GetVideoDistanceMode_Response : DeviceResponse<GetVideoDistanceMode_Response>
  {
    /// <summary>Message Identifier</summary>
    public const byte Id = 40;

    #region Constructors
    public GetVideoDistanceMode_Response()
    {
      // Until a parse or a setter replaces it, Mode holds raw enum zero.
      mode = (VideoDistanceMode)0;
    }

    public GetVideoDistanceMode_Response(VideoDistanceMode mode)
    {
      this.mode = mode;
    }

    #endregion
    #region Public Properties

    [Description( @"The mode for video distances" )]
    public VideoDistanceMode Mode 
    {
      set { mode = value; } 
      get { return mode; }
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
    public override string Func_Name { get { return "GetVideoDistanceMode"; } }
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
        // The enum is written with the same helper as message 39, so the two stay consistent on
        // the wire.
        CalrivoSerializeRoot.WriteEnum( mode, writer );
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
        // If ReadEnum throws, Parsed is set to Failed and Mode keeps its earlier value.
        mode = (VideoDistanceMode)CalrivoSerializeRoot.ReadEnum<VideoDistanceMode>( reader );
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
    private VideoDistanceMode mode;

	#endregion
  }
}
