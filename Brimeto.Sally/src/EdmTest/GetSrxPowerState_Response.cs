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
	[Response()]
	public class GetSrxPowerState_Response : DeviceResponse<GetSrxPowerState_Response>
   {
		/// <summary>Id of the response GetSrxPowerState</summary>
		public const byte Id = 102;
      /// <summary>
      /// The state reported by the SRX board, carried as the sole payload.
      /// </summary>
      private SrxPowerState state;

		/// <summary>Create <c>GetSrxPowerState_Response</c> without arguments.</summary>
		public GetSrxPowerState_Response() {
         // Off is only the default before parsing; it does not reflect the board until a reply is
         // read.
         state = SrxPowerState.Off;
		}

		/// <summary>Create <c>GetSrxPowerState_Response</c>.</summary>
		public GetSrxPowerState_Response(SrxPowerState state) {
         // Stores the value without checking it against the enum.
         this.state = state;
		}

		/// <summary>Id State</summary>
		[System.ComponentModel.Description(null)]
		public SrxPowerState State {
			get { return state; }
			set { state = value; }
                           }

		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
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
			try
			{
				// Written with the same enum encoding as the set request, so both carry the state
				// identically.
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
				// The cast keeps the enum type; an undefined numeric value would still be stored
				// as is.
				state = (SrxPowerState)CalrivoSerializeRoot.ReadEnum<SrxPowerState>(reader);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Failed is set first so a broken reply is not mistaken for a valid state.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // GetSrxPowerState_Response	
}
