/*
 * Empty reply to function 16 on interface 253. It has no fields: ToBinaryStream writes no bytes
 * and ParseBinaryStream reads none. Only its function number, interface number and Id constant tie
 * it to its request, so they must match that class.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	
	[Brimeto.Types.Response()][Description("Does the same thing as ApplyWirelessChanges, but if request was done over usb linklayer (rndis)  event WirelessChangesApplied will be sent telling requester that processing of the radiochanges now is complete")]
	public class ApplyWirelessChanges2_Response: DeviceResponse<ApplyWirelessChanges2_Response>
	{
		
		public ApplyWirelessChanges2_Response()
		{
		}
		
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				// Matches the DefaultValue(false) attribute above, so property tools show this
				// value as unchanged.
				return false;
			}
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 16;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "ApplyWirelessChanges2";
			}
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 253;
			}
		}
		
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return 2;
			}
		}
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// Nothing is written because the reply body is empty.
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Success is set without touching the reader, so the stream position does not move
				// whatever count says.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		/// <summary>
		/// Same number as Func_Id. Both must change together.
		/// </summary>
		public const byte Id = 16;
	}
}
