using System;
using System.Runtime.InteropServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using Brimeto.Sally.Mx35Test;

namespace Brimeto.Sally.EdmTest
{
	using Sally = global::Brimeto.Sally; // Sally.X names the interface Brimeto.Sally.X, not Brimeto.Sally.Sally.X
	/// <summary>
	/// Convert and read channels in A/D converter AD7997 on SRX board.
	/// The channels that has their corresponding bit in the configuration register of
	/// AD7997 set will be converted and read.
	/// The bits in configuration register is set with function SetSrxAdMonitorReadSequence
	/// request.
	/// </summary>
	[System.ComponentModel.Description("Convert and read channels in A/D converter AD7997 on SRX board.\nThe channels that has their corresponding bit in the configuration register of AD7997 set will be converted and read.\nThe bits in configuration register is set with function SetSrxAdMonitorReadSequence request.")]
[Response()]
	public class SrxAdMonitorReadSequence_Response : DeviceResponse<SrxAdMonitorReadSequence_Response>
   {
		/// <summary>Id of the response SrxAdMonitorReadSequence</summary>
		public const byte Id = 105;
      /// <summary>
      /// One entry per channel read, using the channel data type from the Mx35Test namespace.
      /// </summary>
      private TArray<Ad7997ChannelData> adData;

		/// <summary>Create <c>SrxAdMonitorReadSequence_Response</c> without arguments.</summary>
		public SrxAdMonitorReadSequence_Response() {
         // Empty by default, so a reply built without data serializes as an empty list.
         adData = new TArray<Ad7997ChannelData>();
		}

		/// <summary>Create <c>SrxAdMonitorReadSequence_Response</c>.</summary>
		public SrxAdMonitorReadSequence_Response(TArray<Ad7997ChannelData> adData) {
         // Kept by reference; a null here makes serialization throw.
         this.adData = adData;
		}

		/// <summary>Id AdData</summary>
		[System.ComponentModel.Description(null)]
		public Ad7997ChannelData[] AdData {
			get { return adData; }
			set { adData = value; }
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
			// The cast names the Mx35Test type in full; it is the same type as the field.
			try
			{
				((TArray<Sally.Mx35Test.Ad7997ChannelData>)adData).ToBinaryStream(writer);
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
				// The array is the whole payload and fills adData from the stream.
				Globals.UnPack(reader, out adData);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Status is marked failed before the exception continues to the caller.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // SrxAdMonitorReadSequence_Response	
}
