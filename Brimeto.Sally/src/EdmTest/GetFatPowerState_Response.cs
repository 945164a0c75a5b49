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
	[Response()]
	[System.ComponentModel.Description("Read the actual power state in FAT board.")]
	public class GetFatPowerState_Response : DeviceResponse<GetFatPowerState_Response>
   {
		/// <summary>Id of the response GetFatPowerState</summary>
		public const byte Id = 103;
      /// <summary>
      /// The state reported by the FAT board, the only field on the wire.
      /// </summary>
      private FatPowerState state;

		/// <summary>Create <c>GetFatPowerState_Response</c> without arguments.</summary>
		public GetFatPowerState_Response() {
         // Off is just a placeholder until a reply has been parsed.
         state = FatPowerState.Off;
		}

		/// <summary>Create <c>GetFatPowerState_Response</c>.</summary>
		public GetFatPowerState_Response(FatPowerState state) {
         // Accepts any value of the enum type without validation.
         this.state = state;
		}

		/// <summary>Id State</summary>
		[System.ComponentModel.Description(null)]
		public FatPowerState State {
			get { return state; }
			set { state = value; }
                           }

		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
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
			try
			{
				// Uses the same enum encoding as FatPowerStateFunc_Request.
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
				// Mirrors the write; the response holds no other field.
				state = (FatPowerState)CalrivoSerializeRoot.ReadEnum<FatPowerState>(reader);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Failed is recorded first so the caller does not use an unread state.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // GetFatPowerState_Response	
}
