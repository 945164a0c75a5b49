/*
 * Request for function 11 on interface 253 that sends a network number and a lockout key.
 * ToBinaryStream writes them in that order and ParseBinaryStream reads them in the same order,
 * through the shared value-type machinery. The field types and order are the same as in the reply
 * to function 10, so a value read from that reply can be passed straight into this request's
 * constructor.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	[Brimeto.Types.Request()]public class SetCirronetNetworkConfiguration_Request: DeviceRequest<SetCirronetNetworkConfiguration_Request>
	{
		
		public SetCirronetNetworkConfiguration_Request()
		{
			// Fresh value objects instead of null, so a request built without arguments can still
			// be serialized.
			m_NetworkNumber = new Brimeto.Types.TS8();
			m_LockoutKey = new Brimeto.Types.TU8();
		}
		
		public SetCirronetNetworkConfiguration_Request(Brimeto.Types.TS8 networkNumber, Brimeto.Types.TU8 lockoutKey)
		{
			m_NetworkNumber = networkNumber;
			m_LockoutKey = lockoutKey;
		}
		
		
		private Brimeto.Types.TS8 m_NetworkNumber;
		[Description("In Cirronet documentation known as Network Number or Hop Pattern. In Brimeto Access known as Channel.")]
		public Brimeto.Types.TS8 NetworkNumber
		{
			get
			{
				return m_NetworkNumber;
			}
			set
			{
				// No range check: any TS8 assigned here is sent as it is.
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
				// Must match the Id constant below and the response's Func_Id.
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
			// Network number first, then lockout key, each written through its DeviceValueType
			// form. ParseBinaryStream depends on this order, so swapping it would exchange the two
			// values.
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
				// Each out argument is reassigned by its own UnPack call. A failure in the second
				// call leaves the first field already updated.
				Globals.UnPack<Brimeto.Types.TS8>(reader, out m_NetworkNumber);
				Globals.UnPack<Brimeto.Types.TU8>(reader, out m_LockoutKey);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Failed is recorded before the rethrow.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		public const byte Id = 11;
	}
}
