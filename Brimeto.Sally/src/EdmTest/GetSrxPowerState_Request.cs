using System;
using System.Runtime.InteropServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
	/// <summary>
	/// Read the actual power state in SRX board.
	/// </summary>
	[System.ComponentModel.Description("Read the actual power state in SRX board.")]
	[Request()]
	public class GetSrxPowerState_Request : DeviceRequest<GetSrxPowerState_Request>
   {
		/// <summary>Id of the request GetSrxPowerState</summary>
		public const byte Id = 102;

		/// <summary>Create <c>GetSrxPowerState_Request</c> without arguments.</summary>
		public GetSrxPowerState_Request() {
		}


		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
			// This request carries no arguments; the board's state comes back in the response.
			get { return false; }
		}

		/// <summary>Function Id of GetSrxPowerState</summary>
		[Browsable(false)]
		override public Byte Func_Id { get { return Id; } }

		/// <summary>Id or description of the event.</summary>
		[Browsable(false)]
		override public string Func_Name { get { return "GetSrxPowerState"; }}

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
			// Nothing is written, because the request has no fields.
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
				// Parsing reads no bytes and always reports OK.
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Only an exception from setting Parsed can reach this branch.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // GetSrxPowerState_Request	
}
