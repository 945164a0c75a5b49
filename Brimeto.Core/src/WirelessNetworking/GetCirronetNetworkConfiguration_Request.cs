/*
 * Request for function 10 on interface 253 with no arguments. Serializing writes nothing and
 * parsing reads nothing. The configuration values arrive in the matching response class.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	
	[Brimeto.Types.Request()]public class GetCirronetNetworkConfiguration_Request: DeviceRequest<GetCirronetNetworkConfiguration_Request>
	{
		
		public GetCirronetNetworkConfiguration_Request()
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
				return 10;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "GetCirronetNetworkConfiguration";
			}
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				// Interface number shared by every request and reply in this namespace. It goes
				// with Func_Id to identify the call.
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
			// No arguments, so the request body is empty.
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
				// The reader is not used, so this always ends with Success.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		public const byte Id = 10;
	}
}
