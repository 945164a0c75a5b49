namespace Brimeto.Sally.TrackerService
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

	[RequestAttribute()]
	[Description("Change shutter and gain of camera")]
	public class SetCameraModeEx_Request: DeviceRequest<SetCameraModeEx_Request>
	{
		public const byte Id = 30;

		FrameSize frameSize;
		TU8 coarseShutter;
		TU16 fineShutter;
		TS16 gain;

		/// <summary>
		/// Starts every field from a freshly constructed default value, so the request can be
		/// filled in through the properties afterwards.
		/// </summary>
		public SetCameraModeEx_Request()
		{
			frameSize = new FrameSize();
			coarseShutter = new TU8();
			fineShutter = new TU16();
			gain = new TS16();
		}

		public SetCameraModeEx_Request(FrameSize frameSize, TU8 coarseShutter, TU16 fineShutter, TS16 gain)
		{
			this.frameSize = frameSize;
			this.coarseShutter = coarseShutter;
			this.fineShutter = fineShutter;
			this.gain = gain;
		}

		[Description(null)]
		public FrameSize FrameSize
		{
			get { return frameSize;; }
			set { frameSize=value; }
		}

		[Description("Shutter time in rows.")]
		public TU8 CoarseShutter
		{
			get { return coarseShutter;; }
			set { coarseShutter=value; }
		}

		[Description("Shutter time in pixels.")]
		public TU16 FineShutter
		{
			get { return fineShutter;; }
			set { fineShutter=value; }
		}

		/// <summary>
		/// Neither this setter nor the constructor checks the documented range, so any TS16 is
		/// passed through to the wire.
		/// </summary>
		[Description("-1 for attenuation, else 16-64 for 1x to 4x.")]
		public TS16 Gain
		{
			get { return gain;; }
			set { gain=value; }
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
				// The frame size goes through the enum helper rather than a ToBinaryStream method
				// of its own, so ParseBinaryStream must read it first with the matching ReadEnum
				// call.
				CalrivoSerializeRoot.WriteEnum<FrameSize>(frameSize, writer);
				coarseShutter.ToBinaryStream(writer);
				fineShutter.ToBinaryStream(writer);
				gain.ToBinaryStream(writer);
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
				frameSize = (FrameSize)CalrivoSerializeRoot.ReadEnum<FrameSize>(reader);
				Globals.UnPack<TU8>(reader, out coarseShutter);
				Globals.UnPack<TU16>(reader, out fineShutter);
				Globals.UnPack<TS16>(reader, out gain);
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
