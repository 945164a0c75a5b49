using System;
using System.Runtime.InteropServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
	/// <summary>
	/// Set power state on SRX board
	/// </summary>
	[System.ComponentModel.Description("Set power state on SRX board")]
[Response()]
	public class SrxPowerStateFunc_Response : DeviceResponse<SrxPowerStateFunc_Response>
   {
		/// <summary>Id of the response SrxPowerStateFunc</summary>
		public const byte Id = 100;

		/// <summary>Create <c>SrxPowerStateFunc_Response</c> without arguments.</summary>
		public SrxPowerStateFunc_Response() {
		}


		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
			// Shares Id 100 with its request so the pair can be matched.
			get { return false; }
		}

		/// <summary>Function Id of SrxPowerStateFunc</summary>
		[Browsable(false)]
		override public Byte Func_Id { get { return Id; } }

		/// <summary>Id or description of the event.</summary>
		[Browsable(false)]
		override public string Func_Name { get { return "SrxPowerStateFunc"; }}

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
			// The response has no payload, so nothing is written and the try only rethrows.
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
				// An empty body always parses OK; no bytes are read from the stream.
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// This branch is reached only if setting Parsed itself throws.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // SrxPowerStateFunc_Response	
}
