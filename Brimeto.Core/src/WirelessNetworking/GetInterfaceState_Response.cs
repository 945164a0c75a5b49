/*
 * Reply to function 9 on interface 253 that carries one interface state value. The value is
 * written with the shared enum writer and read back with the matching reader, so the two methods
 * must change together. The default constructor starts the state at NotReady.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	
	[Description("Gets the current state of the wireless interface")]
	[Brimeto.Types.Response()]public class GetInterfaceState_Response: DeviceResponse<GetInterfaceState_Response>
	{
		
		public GetInterfaceState_Response()
		{
			// Without an argument the state is NotReady until ParseBinaryStream overwrites it.
			m_InterfaceState = Brimeto.Core.WirelessNetworking.InterfaceState.NotReady;
		}
		
		public GetInterfaceState_Response(Brimeto.Core.WirelessNetworking.InterfaceState interfaceState)
		{
			m_InterfaceState = interfaceState;
		}
		
		
		private Brimeto.Core.WirelessNetworking.InterfaceState m_InterfaceState;
		[Description(null)]
		public Brimeto.Core.WirelessNetworking.InterfaceState InterfaceState
		{
			get
			{
				return m_InterfaceState;
			}
			set
			{
				m_InterfaceState = value;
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
				// Must match the Id constant at the end of the class.
				return 9;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "GetInterfaceState";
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
				// The state enum is the entire body.
				CalrivoSerializeRoot.WriteEnum<InterfaceState>(m_InterfaceState, writer);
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
				// The count argument is not used: exactly one enum value is read.
				m_InterfaceState = (InterfaceState)CalrivoSerializeRoot.ReadEnum<InterfaceState>(reader);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Marked Failed before the rethrow, so the object's status matches the exception
				// the caller sees.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		public const byte Id = 9;
	}
}
