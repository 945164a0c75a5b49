using System;
using System.Runtime.InteropServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
	/// <summary>
	/// Set which channel to be converted in a read sequence of SRX A/D monitor.
	/// </summary>
	[Response()]
	[System.ComponentModel.Description("Set which channel to be converted in a read sequence of SRX A/D monitor.")]
	public class SetSrxAdMonitorReadSequence_Response : DeviceResponse<SetSrxAdMonitorReadSequence_Response>
   {
		/// <summary>Id of the response SetSrxAdMonitorReadSequence</summary>
		public const byte Id = 104;

		/// <summary>Create <c>SetSrxAdMonitorReadSequence_Response</c> without arguments.</summary>
		public SetSrxAdMonitorReadSequence_Response() {
		}


		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
			// Id 104 pairs this empty reply with SetSrxAdMonitorReadSequence_Request.
			get { return false; }
		}

		/// <summary>Function Id of SetSrxAdMonitorReadSequence</summary>
		[Browsable(false)]
		override public Byte Func_Id { get { return Id; } }

		/// <summary>Id or description of the event.</summary>
		[Browsable(false)]
		override public string Func_Name { get { return "SetSrxAdMonitorReadSequence"; }}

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
			// An acknowledgement only, so nothing is written.
			try
			{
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
				// No bytes are read; an empty reply always parses OK.
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Reached only if assigning Parsed throws.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // SetSrxAdMonitorReadSequence_Response	
}
