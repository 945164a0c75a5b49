namespace Brimeto.Sally.TrackerService
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

	[ResponseAttribute()]
	[Description("Change shutter and gain of camera")]
	public class SetCameraModeEx_Response: DeviceResponse<SetCameraModeEx_Response>
	{
		public const byte Id = 30;

		public SetCameraModeEx_Response()
		{
		}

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
			get { return "SetCameraModeEx"; }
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
				// Success is recorded without touching the reader, so any bytes present are left
				// unread.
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
