/*
 * Request for function 13 on interface 253 that carries the list of link types that should be
 * active. The list is held as a TArray and exposed to callers as a plain array through casts both
 * ways. ToBinaryStream writes it with TArray's own writer, and ParseBinaryStream rebuilds it with
 * Globals.UnPack of the same type. The wire layout is the same as the list in the reply to
 * function 14.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	
	[Description("Sets the active communication radio.")]
	[Brimeto.Types.Request()]public class SetActiveRadio_Request: DeviceRequest<SetActiveRadio_Request>
	{
		
		public SetActiveRadio_Request()
		{
			// An empty list rather than null, so a request built without arguments can still be
			// serialized.
			m_Radios = new Brimeto.Types.TArray<Brimeto.Core.Supervisor.LinkTypeWrap>();
		}
		
		public SetActiveRadio_Request(Brimeto.Types.TArray<Brimeto.Core.Supervisor.LinkTypeWrap> radios)
		{
			m_Radios = radios;
		}
		
		
		private Brimeto.Types.TArray<Brimeto.Core.Supervisor.LinkTypeWrap> m_Radios;
		[Description("List of radios that should be active.")]
		public Brimeto.Core.Supervisor.LinkTypeWrap[] Radios
		{
			get
			{
				// Both accessors rely on explicit conversions between TArray and array that are
				// defined outside this class.
				return (Brimeto.Core.Supervisor.LinkTypeWrap[])m_Radios;
			}
			set
			{
				m_Radios = (Brimeto.Types.TArray<Brimeto.Core.Supervisor.LinkTypeWrap>)value;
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
			try
			{
				// The entire payload is the list in TArray's own encoding.
				m_Radios.ToBinaryStream(writer);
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
				// As an out argument, m_Radios is always reassigned when UnPack returns normally.
				Globals.UnPack<Brimeto.Types.TArray<Brimeto.Core.Supervisor.LinkTypeWrap>>(reader, out m_Radios);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Status is set to Failed before the original exception is rethrown.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		public const byte Id = 13;
	}
}
