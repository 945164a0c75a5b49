using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
  /// <summary>
  /// Response half of message 34. The wire order is isActive, then outputRate, then mode, and both
  /// sides must keep that order.
  /// </summary>
  [ResponseAttribute]
  [Description( "Get the active tracking-rate and mode, can be used when regaining connection" )]
  public class GetActiveTracking_Response : DeviceResponse<GetActiveTracking_Response>
  {
    /// <summary>Message Identifier</summary>
    public const byte Id = 34;

    #region Constructors
    public GetActiveTracking_Response()
    {
      // A fresh TBool keeps the field non-null, so serializing a default response does not throw.
      isActive   = new TBool();
      // The rate is cast from zero, so it takes whatever member has the value 0, which need not be
      // a named member.
      outputRate = (TrackingRate)0;
      // The default mode is IdleAngles, while the rate defaults to raw zero.
      mode       = TrackingMode.IdleAngles;
    }

    public GetActiveTracking_Response(TBool isActive, TrackingRate outputRate, TrackingMode mode)
    {
      this.isActive   = isActive;
      this.outputRate = outputRate;
      this.mode       = mode;
    }

    #endregion
    #region Public Properties

    [Description( @"" )]
    public TBool IsActive 
    {
      set { isActive = value; } 
      get { return isActive; }
    }

    [Description( @"" )]
    public TrackingRate OutputRate 
    {
      set { outputRate = value; } 
      get { return outputRate; }
    }

    [Description( @"" )]
    public TrackingMode Mode 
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
    public override string Func_Name { get { return "GetActiveTracking"; } }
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
        // Writing the fields in another order would break the read in ParseBinaryStream and on the
        // instrument side.
        isActive.ToBinaryStream( writer );
        CalrivoSerializeRoot.WriteEnum( outputRate, writer );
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
        Globals.UnPack( reader, out isActive );
        // The fields are read in the same order they are written; any reordering shifts every
        // field that follows.
        outputRate = (TrackingRate)CalrivoSerializeRoot.ReadEnum<TrackingRate>( reader );
        mode = (TrackingMode)CalrivoSerializeRoot.ReadEnum<TrackingMode>( reader );
        Parsed = ParsedStatus.Success;
      }
      catch( Exception ) 
      {
        // A throw partway through leaves the fields that were already read holding new values,
        // while Parsed reads Failed.
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
    #endregion
    #region Private Variables
    private TBool isActive;
    private TrackingRate outputRate;
    private TrackingMode mode;

	#endregion
  }
}
