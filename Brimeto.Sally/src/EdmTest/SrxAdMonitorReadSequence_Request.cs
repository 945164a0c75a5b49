using System;
using System.Runtime.InteropServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
	/// <summary>
	/// Convert and read channels in A/D converter AD7997 on SRX board.
	/// The channels that has their corresponding bit in the configuration register of
	/// AD7997 set will be converted and read.
	/// The bits in configuration register is set with function SetSrxAdMonitorReadSequence
	/// request.
	/// </summary>
	[System.ComponentModel.Description("Convert and read channels in A/D converter AD7997 on SRX board.\nThe channels that has their corresponding bit in the configuration register of AD7997 set will be converted and read.\nThe bits in configuration register is set with function SetSrxAdMonitorReadSequence request.")]
[Request()]
	public class SrxAdMonitorReadSequence_Request : DeviceRequest<SrxAdMonitorReadSequence_Request>
   {
		/// <summary>Id of the request SrxAdMonitorReadSequence</summary>
		public const byte Id = 105;
      /// <summary>
      /// Picks the converter to read; its channels are those enabled earlier with
      /// SetSrxAdMonitorReadSequence.
      /// </summary>
      private SrxAdId adc;

		/// <summary>Create <c>SrxAdMonitorReadSequence_Request</c> without arguments.</summary>
		public SrxAdMonitorReadSequence_Request() {
         // Defaults to Adc1, so a request built without arguments reads that converter.
         adc = SrxAdId.Adc1;
		}

		/// <summary>Create <c>SrxAdMonitorReadSequence_Request</c>.</summary>
		public SrxAdMonitorReadSequence_Request(SrxAdId adc) {
         // Stored without checking it against the defined converters.
         this.adc = adc;
		}

		/// <summary>Id Adc</summary>
		[System.ComponentModel.Description(null)]
		public SrxAdId Adc {
			get { return adc; }
			set { adc = value; }
                           }

		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
			get { return false; }
		}

		/// <summary>Function Id of SrxAdMonitorReadSequence</summary>
		[Browsable(false)]
		override public Byte Func_Id { get { return Id; } }

		/// <summary>Id or description of the event.</summary>
		[Browsable(false)]
		override public string Func_Name { get { return "SrxAdMonitorReadSequence"; }}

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
				// The converter id is the only payload, in the same enum form the set request
				// uses.
				CalrivoSerializeRoot.WriteEnum(adc, writer);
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
				// Mirrors the write; nothing else follows in the stream.
				adc = (SrxAdId)CalrivoSerializeRoot.ReadEnum<SrxAdId>(reader);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Failed is set before rethrowing so a bad request is recognisable.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // SrxAdMonitorReadSequence_Request	
}
