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
	[Request()]
	[System.ComponentModel.Description("Set which channel to be converted in a read sequence of SRX A/D monitor.")]
	public class SetSrxAdMonitorReadSequence_Request : DeviceRequest<SetSrxAdMonitorReadSequence_Request>
   {
		/// <summary>Id of the request SetSrxAdMonitorReadSequence</summary>
		public const byte Id = 104;
      /// <summary>
      /// Selects which SRX converter the mask applies to; it is written before the mask.
      /// </summary>
      private SrxAdId adc;
      /// <summary>
      /// Bit n selects channel Vin(n+1), so 0x05 selects Vin1 and Vin3.
      /// </summary>
      private TU8 readMask;

		/// <summary>Create <c>SetSrxAdMonitorReadSequence_Request</c> without arguments.</summary>
		public SetSrxAdMonitorReadSequence_Request() {
         // Adc1 and an empty mask are the defaults, so a default request configures no channels on
         // Adc1.
         adc = SrxAdId.Adc1;
         // A default TU8 is used as the mask, so no channel is selected.
         readMask = new TU8();
		}

		/// <summary>Create <c>SetSrxAdMonitorReadSequence_Request</c>.</summary>
		public SetSrxAdMonitorReadSequence_Request(SrxAdId adc, TU8 readMask) {
         // Neither the converter id nor the mask is range-checked before sending.
         this.adc = adc;
         this.readMask = readMask;
		}

		/// <summary>Id Adc</summary>
		[System.ComponentModel.Description(null)]
		public SrxAdId Adc {
			get { return adc; }
			set { adc = value; }
                           }

		/// <summary>
		/// A mask there a "1" indicates that corresponding channel in A/D converter AD7997
		/// on SRX should be converterd at a sequence read.
		/// Bit (0 - 7) corresponds to channel (Vin1 - Vin8).
		/// A bit set will have that channel converted when the request SrxAdMonitorReadSequence is called.
		/// </summary>
		[System.ComponentModel.Description("A mask there a \"1\" indicates that corresponding channel in A/D converter AD7997\non SRX should be converterd at a sequence read.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nA bit set will have that channel converted when the request SrxAdMonitorReadSequence is called.")]
		public TU8 ReadMask {
			get { return readMask; }
			set { readMask = value; }
                           }

		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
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
			try
			{
				// The order is adc first, then mask, and ParseBinaryStream must read them in the
				// same order.
				CalrivoSerializeRoot.WriteEnum(adc, writer);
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
				// Reads adc before the mask; swapping these two would misread both fields.
				adc = (SrxAdId)CalrivoSerializeRoot.ReadEnum<SrxAdId>(reader);
				Globals.UnPack(reader, out readMask);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Failed is set before the rethrow; the fields may be half updated by then.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // SetSrxAdMonitorReadSequence_Request	
}
