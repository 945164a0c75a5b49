using System;
using System.Runtime.InteropServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
	/// <summary>
	/// Set which channel to be converted in a read sequence of FAT A/D monitor.
	/// </summary>
	[Request()]
	[System.ComponentModel.Description("Set which channel to be converted in a read sequence of FAT A/D monitor.")]
	public class SetFatAdMonitorReadSequence_Request : DeviceRequest<SetFatAdMonitorReadSequence_Request>
   {
		/// <summary>Id of the request SetFatAdMonitorReadSequence</summary>
		public const byte Id = 106;
      /// <summary>
      /// The FAT request has no converter id, so the mask is the only field on the wire.
      /// </summary>
      private TU8 readMask;

		/// <summary>Create <c>SetFatAdMonitorReadSequence_Request</c> without arguments.</summary>
		public SetFatAdMonitorReadSequence_Request() {
         // A default TU8 mask selects no channels.
         readMask = new TU8();
		}

		/// <summary>Create <c>SetFatAdMonitorReadSequence_Request</c>.</summary>
		public SetFatAdMonitorReadSequence_Request(TU8 readMask) {
         // Bit n selects channel Vin(n+1); 0x81 selects Vin1 and Vin8.
         this.readMask = readMask;
		}

		/// <summary>
		/// A mask there a "1" indicates that corresponding channel in A/D converter AD7997
		/// on FAT should be converterd at a sequence read.
		/// Bit (0 - 7) corresponds to channel (Vin1 - Vin8).
		/// A bit set will have that channel converted when the request SrxAdMonitorReadSequence is called.
		/// </summary>
		[System.ComponentModel.Description("A mask there a \"1\" indicates that corresponding channel in A/D converter AD7997\non FAT should be converterd at a sequence read.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nA bit set will have that channel converted when the request SrxAdMonitorReadSequence is called.")]
		public TU8 ReadMask {
			get { return readMask; }
			set { readMask = value; }
                           }

		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
			get { return false; }
		}

		/// <summary>Function Id of SetFatAdMonitorReadSequence</summary>
		[Browsable(false)]
		override public Byte Func_Id { get { return Id; } }

		/// <summary>Id or description of the event.</summary>
		[Browsable(false)]
		override public string Func_Name { get { return "SetFatAdMonitorReadSequence"; }}

		/// <summary>In which interface version this function appeared.</summary>
		[Browsable(false)]
		override public byte Func_InterfaceId { get { return 21; } }

		/// <summary>Default time out in milliseconds.</summary>
		[Browsable(false)]
		override public TU16 DefaultTimeOut { get { return 0; }}

		/// <summary>Send the event data to the binary stream.</summary>
		/// <param name="writer">The <c>BinaryWriter</c> to on which to write.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// Only the mask is written, unlike the SRX variant which writes a converter id first.
			try
			{
				((DeviceValueType)readMask).ToBinaryStream(writer);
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
				// Reads just the mask; the SRX reader's order does not apply here.
				Globals.UnPack(reader, out readMask);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Failed is recorded before the rethrow for callers that check Parsed.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // SetFatAdMonitorReadSequence_Request	
}
