/*
 * Empty reply to function 13 on interface 253. No bytes are written or read, so only the shared
 * function, interface and Id numbers tie it to the request that sets the active radios.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	
	[Brimeto.Types.Response()][Description("Sets the active communication radio.")]
	public class SetActiveRadio_Response: DeviceResponse<SetActiveRadio_Response>
	{
		
		public SetActiveRadio_Response()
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
				return 13;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "SetActiveRadio";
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
			// No body to write.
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
				// The reader is unused, so Success is set unconditionally.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		/// <summary>
		/// Same value as Func_Id and as the request's Id.
		/// </summary>
		public const byte Id = 13;
	}
}
