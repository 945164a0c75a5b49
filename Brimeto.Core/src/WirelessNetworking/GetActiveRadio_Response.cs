/*
 * Reply to function 14 on interface 253 that carries the list of active link types. The list is
 * held as a TArray field and exposed to callers as a plain array through casts in both directions.
 * ToBinaryStream hands the whole list to TArray's own writer. ParseBinaryStream rebuilds it
 * through Globals.UnPack of the same TArray type, so the two methods stay symmetric.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	
	[Brimeto.Types.Response()][Description("Gets which communication radios are enabled.")]
	public class GetActiveRadio_Response: DeviceResponse<GetActiveRadio_Response>
	{
		
		public GetActiveRadio_Response()
		{
			// Starts with an empty list rather than null, so a reply built without arguments can
			// still call ToBinaryStream on the field.
			m_Radios = new Brimeto.Types.TArray<Brimeto.Core.Supervisor.LinkTypeWrap>();
		}
		
		public GetActiveRadio_Response(Brimeto.Types.TArray<Brimeto.Core.Supervisor.LinkTypeWrap> radios)
		{
			m_Radios = radios;
		}
		
		
		private Brimeto.Types.TArray<Brimeto.Core.Supervisor.LinkTypeWrap> m_Radios;
		[Description("List of radios that are active.")]
		public Brimeto.Core.Supervisor.LinkTypeWrap[] Radios
		{
			get
			{
				// Both accessors go through the explicit conversions between TArray and array,
				// which are defined outside this class.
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
			try
			{
				// TArray writes itself, including however it marks its length. The reader side
				// must use the same TArray type to stay aligned.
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
				// Because m_Radios is an out argument, the field is always reassigned when UnPack
				// returns normally.
				Globals.UnPack<Brimeto.Types.TArray<Brimeto.Core.Supervisor.LinkTypeWrap>>(reader, out m_Radios);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Marked Failed before rethrowing, so a half-read reply is not taken for a parsed
				// one.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		public const byte Id = 14;
	}
}
