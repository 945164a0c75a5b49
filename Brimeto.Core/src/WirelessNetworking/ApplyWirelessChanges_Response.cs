/*
 * Empty reply to function 12 on interface 253. Serializing writes nothing and parsing reads
 * nothing. It exists only to be matched, through its function, interface and Id numbers, to the
 * request with the same values.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	
	[Description("Requests application of wifi and/or cirronet changes. If connected over the air and using Immediate option, this will likely result in the connection being dropped.")]
	[Brimeto.Types.Response()]public class ApplyWirelessChanges_Response: DeviceResponse<ApplyWirelessChanges_Response>
	{
		
		public ApplyWirelessChanges_Response()
		{
		}
		
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 12;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "ApplyWirelessChanges";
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
			// The reply has no body, so no bytes are produced.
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
				// The reader is never used, so parsing cannot fail and always reports Success.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		public const byte Id = 12;
	}
}
