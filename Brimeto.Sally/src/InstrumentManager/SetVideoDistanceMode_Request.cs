using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally;
using System.ComponentModel;
using System.IO;
using System;

namespace Brimeto.Sally.InstrumentManager
{
  /// <summary>
  /// Request half of message 39. It sets how slope distances are streamed to the Ccb cameras, and
  /// the read counterpart is message 40.
  /// </summary>
  [Description( @"Sets the mode in which the slope distances are streamed to the Ccb cameras and exposed with images and frames." )]
  [RequestAttribute]
  public class SetVideoDistanceMode_Request : DeviceRequest<SetVideoDistanceMode_Request>
  {
    /// <summary>Message Identifier</summary>
    public const byte Id = 39;

    #region Constructors
    public SetVideoDistanceMode_Request()
    {
      // The default is raw enum zero; set Mode before sending unless zero is the intended mode.
      mode = (VideoDistanceMode)0;
    }

    /// <summary>
    /// The mode is stored unchecked, so any value the enum can hold will be sent.
    /// </summary>
    public SetVideoDistanceMode_Request(VideoDistanceMode mode)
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
    public override string Func_Name { get { return "SetVideoDistanceMode"; } }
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
        // The single enum is the whole payload, encoded as GetVideoDistanceMode_Response also
        // does.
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
        // The read mirrors the write; a truncated stream throws and marks the message Failed.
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
