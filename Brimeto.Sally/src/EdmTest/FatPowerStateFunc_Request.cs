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
[Request()]
	public class FatPowerStateFunc_Request : DeviceRequest<FatPowerStateFunc_Request>
   {
		/// <summary>Id of the request FatPowerStateFunc</summary>
		public const byte Id = 101;
      /// <summary>
      /// The single payload field, the power state to set on the FAT board.
      /// </summary>
      private FatPowerState state;

		/// <summary>Create <c>FatPowerStateFunc_Request</c> without arguments.</summary>
		public FatPowerStateFunc_Request() {
         // Defaults to Off, so an argument-less request turns the board off when sent.
         state = FatPowerState.Off;
		}

		/// <summary>Create <c>FatPowerStateFunc_Request</c>.</summary>
		public FatPowerStateFunc_Request(FatPowerState state) {
         // The value is stored without checking it against the defined enum members.
         this.state = state;
		}

		/// <summary>Which power state to set on FAT board.</summary>
		[System.ComponentModel.Description("Which power state to set on FAT board.")]
		public FatPowerState State {
			get { return state; }
			set { state = value; }
                           }

		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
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
			// Written as an enum; the matching read must use the same FatPowerState type.
			try
			{
				CalrivoSerializeRoot.WriteEnum(state, writer);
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
				// The enum is the only field, so this read must mirror the write exactly.
				state = (FatPowerState)CalrivoSerializeRoot.ReadEnum<FatPowerState>(reader);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Failed is recorded before the rethrow so callers can inspect the status.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // FatPowerStateFunc_Request	
}
