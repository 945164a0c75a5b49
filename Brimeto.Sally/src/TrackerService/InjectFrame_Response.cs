/*
 * Describes the reply to the InjectFrame command, function 28 on interface 45, which carries no
 * payload: serializing writes nothing, and parsing reads nothing but marks the object as
 * successfully parsed. Its identifying values are fixed constants returned through overrides of
 * the DeviceResponse base.
 */
namespace Brimeto.Sally.TrackerService
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

	[ResponseAttribute()]
	[Description("Inject a virtual target into the framebuffer of the tracker camera sensor")]
	public class InjectFrame_Response: DeviceResponse<InjectFrame_Response>
	{
		public const byte Id = 28;

		public InjectFrame_Response()
		{
		}

		[DefaultValue(false)]
		public override Boolean IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Browsable(false) hides these protocol constants from property-grid editors.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "InjectFrame"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 45; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
