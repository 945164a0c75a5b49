/*
 * Request that sends a single timeframe value to the device as function 12 of interface 253. The
 * value is encoded with the shared enum writer and decoded with the matching reader in the same
 * order. The response class uses the same function, interface and Id numbers. The only differences
 * from the variant numbered 16 are the function number and name.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	
	[Description("Requests application of wifi and/or cirronet changes. If connected over the air and using Immediate option, this will likely result in the connection being dropped.")]
	[Brimeto.Types.Request()]public class ApplyWirelessChanges_Request: DeviceRequest<ApplyWirelessChanges_Request>
	{
		
		public ApplyWirelessChanges_Request()
		{
			// With no argument the timeframe is Immediate. ParseBinaryStream replaces it with
			// whatever value it decodes.
			m_Timeframe = ApplyChangesTimeframe.Immediate;
		}
		
		public ApplyWirelessChanges_Request(ApplyChangesTimeframe timeframe)
		{
			m_Timeframe = timeframe;
		}
		
		
		private ApplyChangesTimeframe m_Timeframe;
		[Description("Specifies when changes should be applied. Typically if connected over a radio then the CurrentConnectionClose is used so the current connection can be closed cleanly. If connected over physical media then Immediately can be used.")]
		public ApplyChangesTimeframe Timeframe
		{
			get
			{
				return m_Timeframe;
			}
			set
			{
				m_Timeframe = value;
			}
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
				// Must equal the Id constant below and the Func_Id of the matching response, which
				// is also 12.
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
				// Returned as TU16 from an int literal, which compiles only through a conversion
				// that TU16 defines.
				return 2;
			}
		}
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The timeframe is the only payload. It pairs with ReadEnum of the same type in
				// ParseBinaryStream.
				CalrivoSerializeRoot.WriteEnum<ApplyChangesTimeframe>(m_Timeframe, writer);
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
				// The count argument is ignored: one enum value is read regardless.
				m_Timeframe = (ApplyChangesTimeframe)CalrivoSerializeRoot.ReadEnum<ApplyChangesTimeframe>(reader);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Records the failure on the object before rethrowing the original exception
				// unchanged.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		public const byte Id = 12;
	}
}
