/*
 * Reply to function 10 on interface 253 that carries a network number and a lockout key.
 * ToBinaryStream writes both values and ParseBinaryStream reads them, each in the same fixed
 * order, through the shared value-type machinery. The layout matches the set request with function
 * number 11, which carries the same two fields in the same order.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	[Brimeto.Types.Response()]public class GetCirronetNetworkConfiguration_Response: DeviceResponse<GetCirronetNetworkConfiguration_Response>
	{
		
		public GetCirronetNetworkConfiguration_Response()
		{
			// Both fields start as fresh value objects instead of null, so a reply built without
			// arguments can be serialized.
			m_NetworkNumber = new Brimeto.Types.TS8();
			m_LockoutKey = new Brimeto.Types.TU8();
		}
		
		public GetCirronetNetworkConfiguration_Response(Brimeto.Types.TS8 networkNumber, Brimeto.Types.TU8 lockoutKey)
		{
			m_NetworkNumber = networkNumber;
			m_LockoutKey = lockoutKey;
		}
		
		
		private Brimeto.Types.TS8 m_NetworkNumber;
		/// <summary>
		/// Exposed directly with no range checking. Any TS8 assigned here is written as it is.
		/// </summary>
		[Description("In Cirronet documentation known as Network Number or Hop Pattern. In Brimeto Access known as Channel.")]
		public Brimeto.Types.TS8 NetworkNumber
		{
			get
			{
				return m_NetworkNumber;
			}
			set
			{
				m_NetworkNumber = value;
			}
		}
		
		private Brimeto.Types.TU8 m_LockoutKey;
		[Description("In Cirronet documentation known as Lockout Key. In Brimeto Access known as Network ID.")]
		public Brimeto.Types.TU8 LockoutKey
		{
			get
			{
				return m_LockoutKey;
			}
			set
			{
				m_LockoutKey = value;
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
				return 253;
			}
		}
		
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				// Returned as TU16 from the literal 2, relying on a conversion defined by TU16.
				return 2;
			}
		}
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// Wire order is network number, then lockout key. ParseBinaryStream reads in the same
			// order, so swapping either side would put each value in the other's field. Each value
			// is written through its DeviceValueType form.
			try
			{
				((DeviceValueType)m_NetworkNumber).ToBinaryStream(writer);
				((DeviceValueType)m_LockoutKey).ToBinaryStream(writer);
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
				// Both fields are out arguments, so each is reassigned by its UnPack call. If the
				// second call throws, the first field already holds its new value.
				Globals.UnPack<Brimeto.Types.TS8>(reader, out m_NetworkNumber);
				Globals.UnPack<Brimeto.Types.TU8>(reader, out m_LockoutKey);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Marked Failed before rethrowing, even if the network number was already read.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		public const byte Id = 10;
	}
}
