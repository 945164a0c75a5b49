using System;
using System.Runtime.InteropServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
	/// <summary>
	/// Set Power state on FAT board
	/// </summary>
	[System.ComponentModel.Description("Set Power state on FAT board")]
[Response()]
	public class FatPowerStateFunc_Response : DeviceResponse<FatPowerStateFunc_Response>
   {
		/// <summary>Id of the response FatPowerStateFunc</summary>
		public const byte Id = 101;

		/// <summary>Create <c>FatPowerStateFunc_Response</c> without arguments.</summary>
		public FatPowerStateFunc_Response() {
		}


		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
			// Id 101 matches the request, which is how the reply is paired with it.
			get { return false; }
		}

		/// <summary>Function Id of FatPowerStateFunc</summary>
		[Browsable(false)]
		override public Byte Func_Id { get { return Id; } }

		/// <summary>Id or description of the event.</summary>
		[Browsable(false)]
		override public string Func_Name { get { return "FatPowerStateFunc"; }}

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
			// No fields, so nothing is written; the empty try only rethrows.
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
				// Always succeeds without reading, as the reply carries no data.
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Reached only if assigning Parsed throws.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // FatPowerStateFunc_Response	
}
