/*
 * Request that sends a single timeframe value to the device as function 16 of interface 253.
 * ToBinaryStream encodes the value with the shared enum writer, and ParseBinaryStream decodes it
 * with the matching reader. The response class for this call uses the same function number,
 * interface number and Id constant, so changing one means changing all of them.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	
	[Description("Does the same thing as ApplyWirelessChanges, but if request was done over usb linklayer (rndis)  event WirelessChangesApplied will be sent telling requester that processing of the radiochanges now is complete")]
	[Brimeto.Types.Request()]public class ApplyWirelessChanges2_Request: DeviceRequest<ApplyWirelessChanges2_Request>
	{
		
		public ApplyWirelessChanges2_Request()
		{
			// With no argument the timeframe is Immediate. A later ParseBinaryStream call
			// overwrites it with the decoded value.
			m_Timeframe = ApplyChangesTimeframe.Immediate;
		}
		
		public ApplyWirelessChanges2_Request(ApplyChangesTimeframe timeframe)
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
				// Must stay equal to the Id constant at the end of the class and to Func_Id of the
				// matching response.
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
			try
			{
				// The whole payload is this one enum value. ParseBinaryStream reads it back with
				// ReadEnum of the same type, so the two calls must change together.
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
				// The count argument is not consulted here: one enum value is read whatever count
				// holds.
				m_Timeframe = (ApplyChangesTimeframe)CalrivoSerializeRoot.ReadEnum<ApplyChangesTimeframe>(reader);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Parsed is set to Failed before the rethrow, so a caller that catches the
				// exception can still see why the object is unusable.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		public const byte Id = 16;
	}
}
