using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
  /// <summary>
  /// Response half of message 33 on interface 14. The body is only the task array, so a
  /// reconnecting client can learn which tasks are still running.
  /// </summary>
  [ResponseAttribute]
  [Description( "Requests which tasks that are running in Im, can be used when regaining connection" )]
  public class GetRunningTasks_Response : DeviceResponse<GetRunningTasks_Response>
  {
    /// <summary>Message Identifier</summary>
    public const byte Id = 33;

    #region Constructors
    public GetRunningTasks_Response()
    {
      // Starts with an empty array so that serializing a freshly built response writes a valid
      // empty list instead of failing on null.
      imTasks = new TArray<ImTaskType>();
    }

    /// <summary>
    /// The passed array is stored as given, so changes the caller makes to it later show up in this
    /// message.
    /// </summary>
    public GetRunningTasks_Response(TArray<ImTaskType> imTasks)
    {
      this.imTasks = imTasks;
    }

    #endregion
    #region Public Properties

    /// <summary>
    /// The array and the TArray field convert both ways, so setting this property replaces the
    /// whole list.
    /// </summary>
    [Description(@"The running tasks in Im")]
    public ImTaskType[] ImTasks 
    {
      set { imTasks = value; } 
      get { return imTasks; }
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
    public override string Func_Name { get { return "GetRunningTasks"; } }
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
        // The whole payload is the array, so the parse below must read back exactly what this
        // writes.
        imTasks.ToBinaryStream( writer );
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
        // Parsed is set to Success only after the array is read in full; a short or broken stream
        // throws, and the catch below then marks the message Failed.
        Globals.UnPack( reader, out imTasks );
        Parsed = ParsedStatus.Success;
      }
      catch( Exception ) 
      {
        // The failure is recorded before the rethrow so that callers which catch the exception can
        // still see that this message did not parse.
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
    #endregion
    #region Private Variables
    private TArray<ImTaskType> imTasks;

	#endregion
  }
}
