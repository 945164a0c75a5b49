namespace Brimeto.Sally.TrackerService
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

	[ResponseAttribute()]
	[Description("Makes it possible to displace a frame. This is used when compensating for reflex artifacts caused by telescope movement ")]
	public class SetFovOffset_Response: DeviceResponse<SetFovOffset_Response>
	{
		public const byte Id = 29;

		public SetFovOffset_Response()
		{
		}

		/// <summary>
		/// DefaultValue(false) matches the returned value, so property-grid editors show it as
		/// unchanged from its default.
		/// </summary>
		[DefaultValue(false)]
		public override Boolean IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetFovOffset"; }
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
				// count is ignored, since there is nothing to read.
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
