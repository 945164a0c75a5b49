/*
 * Empty reply to function 15 on interface 253. It writes and reads no bytes, and only its
 * function, interface and Id numbers link it to its request.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	
	[Brimeto.Types.Response()]public class RevertWirelessChanges_Response: DeviceResponse<RevertWirelessChanges_Response>
	{
		
		public RevertWirelessChanges_Response()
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
				return 15;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				// Fixed function name that goes with Func_Id 15. Both should change together.
				return "RevertWirelessChanges";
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
			// The reply has no body, so nothing is written.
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
				// The reader is left untouched, so parsing always succeeds.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		public const byte Id = 15;
	}
}
