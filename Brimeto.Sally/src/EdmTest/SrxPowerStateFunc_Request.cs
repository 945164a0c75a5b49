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
[Request()]
	public class SrxPowerStateFunc_Request : DeviceRequest<SrxPowerStateFunc_Request>
   {
		/// <summary>Id of the request SrxPowerStateFunc</summary>
		public const byte Id = 100;
      /// <summary>
      /// The only payload of this request is the requested power state.
      /// </summary>
      private SrxPowerState state;

		/// <summary>Create <c>SrxPowerStateFunc_Request</c> without arguments.</summary>
		public SrxPowerStateFunc_Request() {
         // Defaults to Off, so a request built without arguments switches the board off if sent.
         state = SrxPowerState.Off;
		}

		/// <summary>Create <c>SrxPowerStateFunc_Request</c>.</summary>
		public SrxPowerStateFunc_Request(SrxPowerState state) {
         // Any enum value is accepted here; no range check is done before sending.
         this.state = state;
		}

		/// <summary>Which state to set.</summary>
		[System.ComponentModel.Description("Which state to set.")]
		public SrxPowerState State {
			get { return state; }
			set { state = value; }
                           }

		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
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
			try
			{
				// The state goes out as an enum through the shared serializer, and the response's
				// reader must use the same enum type.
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
				// Reads the enum back in the same form WriteEnum used; the request has no other
				// fields.
				state = (SrxPowerState)CalrivoSerializeRoot.ReadEnum<SrxPowerState>(reader);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Status is marked failed before rethrowing so a half-read request is not treated
				// as valid.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // SrxPowerStateFunc_Request	
}
