/*
 * Empty reply to function 11 on interface 253. It carries no fields, writes nothing and reads
 * nothing. Its function, interface and Id numbers must match the request that sets the network
 * configuration.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	
	[Brimeto.Types.Response()]public class SetCirronetNetworkConfiguration_Response: DeviceResponse<SetCirronetNetworkConfiguration_Response>
	{
		
		public SetCirronetNetworkConfiguration_Response()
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
				return 11;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "SetCirronetNetworkConfiguration";
			}
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				// Shared interface number for this group of calls. It goes with Func_Id to
				// identify the call.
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
			// The reply body is empty.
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
				// The reader is not touched, so this always reports Success.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		public const byte Id = 11;
	}
}
