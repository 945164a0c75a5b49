using System;
using System.Runtime.InteropServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
	/// <summary>
	/// Read the actual power state in FAT board.
	/// </summary>
	[System.ComponentModel.Description("Read the actual power state in FAT board.")]
	[Request()]
	public class GetFatPowerState_Request : DeviceRequest<GetFatPowerState_Request>
   {
		/// <summary>Id of the request GetFatPowerState</summary>
		public const byte Id = 103;

		/// <summary>Create <c>GetFatPowerState_Request</c> without arguments.</summary>
		public GetFatPowerState_Request() {
		}


		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
			// No arguments; the FAT board's state is returned in the paired response.
			get { return false; }
		}

		/// <summary>Function Id of GetFatPowerState</summary>
		[Browsable(false)]
		override public Byte Func_Id { get { return Id; } }

		/// <summary>Id or description of the event.</summary>
		[Browsable(false)]
		override public string Func_Name { get { return "GetFatPowerState"; }}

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
			// The request has no fields, so the body writes nothing.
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
				// Nothing is read; parsing always reports OK.
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// This branch is reached only if setting Parsed throws.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // GetFatPowerState_Request	
}
