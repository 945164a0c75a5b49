/*
 * Request for function 15 on interface 253 that carries a link type and a flag. ToBinaryStream
 * writes the link type and then the flag. ParseBinaryStream unpacks them in that same order, so
 * the two methods must be edited as a pair. The default constructor creates fresh instances of
 * both values, so an unconfigured request can still be serialized.
 */
using Brimeto.Types.Devices;


namespace Brimeto.Core.WirelessNetworking
{
	using Brimeto.Types;
	using System;
	using System.ComponentModel;
	
	[Brimeto.Types.Request()]public class RevertWirelessChanges_Request: DeviceRequest<RevertWirelessChanges_Request>
	{
		
		public RevertWirelessChanges_Request()
		{
			// Both fields start as new objects rather than null, so ToBinaryStream can call into
			// them on a default-constructed request.
			m_LinkType = new Brimeto.Core.Supervisor.LinkTypeWrap();
			m_RevertUnspecificWirelessData = new Brimeto.Types.TBool();
		}
		
		public RevertWirelessChanges_Request(Brimeto.Core.Supervisor.LinkTypeWrap linkType, Brimeto.Types.TBool revertUnspecificWirelessData)
		{
			m_LinkType = linkType;
			m_RevertUnspecificWirelessData = revertUnspecificWirelessData;
		}
		
		
		private Brimeto.Core.Supervisor.LinkTypeWrap m_LinkType;
		[Description("The type of link to revert settings for. LinkType_Any is wildcard for all currently active types. LinkType_Invalid will revert no link specific data.")]
		public Brimeto.Core.Supervisor.LinkTypeWrap LinkType
		{
			get
			{
				return m_LinkType;
			}
			set
			{
				// Stored as given, with no check against the values named in the description.
				m_LinkType = value;
			}
		}
		
		private Brimeto.Types.TBool m_RevertUnspecificWirelessData;
		[Description("Flag indicating to only revert unspecific wireless data, e.g. ActiveRadio data.")]
		public Brimeto.Types.TBool RevertUnspecificWirelessData
		{
			get
			{
				return m_RevertUnspecificWirelessData;
			}
			set
			{
				m_RevertUnspecificWirelessData = value;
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
				return 15;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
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
			try
			{
				// Link type first, then the flag. The link type writes itself directly, while the
				// flag is written through its DeviceValueType form.
				m_LinkType.ToBinaryStream(writer);
				((DeviceValueType)m_RevertUnspecificWirelessData).ToBinaryStream(writer);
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
				// The reading order mirrors ToBinaryStream. Because both fields are out arguments,
				// each is reassigned by its own call.
				Globals.UnPack<Brimeto.Core.Supervisor.LinkTypeWrap>(reader, out m_LinkType);
				// If this call throws, m_LinkType already holds the newly read value.
				Globals.UnPack<Brimeto.Types.TBool>(reader, out m_RevertUnspecificWirelessData);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Failed is recorded before the rethrow, even if the link type was read
				// successfully.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		
		/// <summary>
		/// Kept equal to Func_Id and to the response's Id of 15.
		/// </summary>
		public const byte Id = 15;
	}
}
