/*
 * Request for function 14 on interface 253 that carries no arguments. Both serialization methods
 * are empty, so only the function and interface numbers travel with it. The active radio list
 * comes back in the matching response class.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	
	[Brimeto.Types.Request()][Description("Gets which communication radios are enabled.")]
	public class GetActiveRadio_Request: DeviceRequest<GetActiveRadio_Request>
	{
		
		public GetActiveRadio_Request()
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
				return 14;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "GetActiveRadio";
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
			// No fields, so nothing is written.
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
				// Nothing to read: the reader is left where it was, and the object is marked
				// parsed.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		/// <summary>
		/// Kept equal to Func_Id and to the matching response's Id.
		/// </summary>
		public const byte Id = 14;
	}
}
