using System;
using System.Runtime.InteropServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
	/// <summary>
	/// Used for log while testing the gateway
	/// </summary>
	[DeviceEvent()]
	public class GwStressTestLog_Event : DeviceEventFromServer<GwStressTestLog_Event>
   {
		/// <summary>Id of the event GwStressTestLog</summary>
		public const byte Id = 11;
      /// <summary>
      /// Each entry is a 32-bit signed value from the gateway stress test.
      /// </summary>
      private TArray<TS32> indexLog;

		/// <summary>Create <c>GwStressTestLog_Event</c> without arguments.</summary>
		public GwStressTestLog_Event() {
         // Empty by default so a fresh event serializes as an empty log rather than null.
         indexLog = new TArray<TS32>();
		}

		/// <summary>Create <c>GwStressTestLog_Event</c>.</summary>
		public GwStressTestLog_Event(TArray<TS32> indexLog) {
         // Kept by reference; a null argument makes the next serialize throw.
         this.indexLog = indexLog;
		}

		/// <summary>Id IndexLog</summary>
		[System.ComponentModel.Description(null)]
		public TS32[] IndexLog {
			get { return indexLog; }
			set { indexLog = value; }
                           }

		/// <summary>Function Id of GwStressTestLog</summary>
		[Browsable(false)]
		override public Byte Func_Id { get { return Id; } }

		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
			get { return false; }
		}

		/// <summary>Id or description of the event.</summary>
		[Browsable(false)]
		override public string Func_Name { get { return "GwStressTestLog"; }}

		/// <summary>In which interface version this function appeared.</summary>
		[Browsable(false)]
		override public byte Func_InterfaceId { get { return 21; } }

		/// <summary>Send the event data to the binary stream.</summary>
		/// <param name="writer">The <c>BinaryWriter</c> to on which to write.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The catch only rethrows, so the writer's own exception reaches the caller.
			try
			{
				((TArray<TS32>)indexLog).ToBinaryStream(writer);
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>Receive the event data from the binary stream.</summary>
		/// <param name="reader">The <c>BinaryReader</c> to read from.</param>
		/// <param name='count'>Number of bytes read so far.</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The log array is the only payload; reading it consumes the rest of this message.
				Globals.UnPack(reader, out indexLog);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// The status is set before the rethrow so the failure is visible on the object.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // GwStressTestLog_Event	
}
