namespace Brimeto.Sally.TrackerService
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

	[RequestAttribute()]
	[Description("Used to experiment with settings for the fliparm.")]
	public class SetFlipArmParameters_Request: DeviceRequest<SetFlipArmParameters_Request>
	{
		public const byte Id = 31;

		/// <summary>
		/// The three frequencies lead the payload as TU16 values, in escape, transport, release
		/// order.
		/// </summary>
		TU16 escapeFrequency;
		TU16 transportFrequency;
		TU16 releaseFrequency;
		/// <summary>
		/// Six TU8 currents follow the frequencies on the wire, and the three release currents
		/// cover the max, normal and low current modes.
		/// </summary>
		TU8 escapeCurrent;
		TU8 transportCurrent;
		TU8 enterStopCurrent;
		TU8 releaseMaxCurrent;
		TU8 releaseNormalCurrent;
		TU8 releaseLowCurrent;
		/// <summary>
		/// Seven TU16 step counts close the payload, ending with the two reverse counts with
		/// releaseSteps between them.
		/// </summary>
		TU16 escapeSteps;
		TU16 transportSteps;
		TU16 pastOnSteps;
		TU16 pastOffSteps;
		TU16 reverseStepsTrackerOn;
		TU16 releaseSteps;
		TU16 reverseStepsTrackerOff;

		/// <summary>
		/// SetCameraModeEx and SetFovOffset start from default-constructed values, but here every
		/// field gets an explicit starting value, so a request built without arguments sends a
		/// complete parameter set.
		/// </summary>
		public SetFlipArmParameters_Request()
		{
			escapeFrequency = new TU16(500);
			transportFrequency = new TU16(500);
			releaseFrequency = new TU16(200);
			escapeCurrent = new TU8(2);
			transportCurrent = new TU8(1);
			enterStopCurrent = new TU8(1);
			// The release defaults descend from max 3 to normal 2 to low 1, and nothing in this
			// class keeps that order if a caller changes them.
			releaseMaxCurrent = new TU8(3);
			releaseNormalCurrent = new TU8(2);
			releaseLowCurrent = new TU8(1);
			escapeSteps = new TU16(50);
			transportSteps = new TU16(500);
			pastOnSteps = new TU16(155);
			pastOffSteps = new TU16(120);
			reverseStepsTrackerOn = new TU16(10);
			releaseSteps = new TU16(250);
			reverseStepsTrackerOff = new TU16(5);
		}

		/// <summary>
		/// Stores each argument as given, with no range or consistency check. The argument order
		/// matches the wire order used by ToBinaryStream, not a grouping by mode.
		/// </summary>
		public SetFlipArmParameters_Request(TU16 escapeFrequency, TU16 transportFrequency, TU16 releaseFrequency, TU8 escapeCurrent, TU8 transportCurrent, TU8 enterStopCurrent, TU8 releaseMaxCurrent, TU8 releaseNormalCurrent, TU8 releaseLowCurrent, TU16 escapeSteps, TU16 transportSteps, TU16 pastOnSteps, TU16 pastOffSteps, TU16 reverseStepsTrackerOn, TU16 releaseSteps, TU16 reverseStepsTrackerOff)
		{
			this.escapeFrequency = escapeFrequency;
			this.transportFrequency = transportFrequency;
			this.releaseFrequency = releaseFrequency;
			this.escapeCurrent = escapeCurrent;
			this.transportCurrent = transportCurrent;
			this.enterStopCurrent = enterStopCurrent;
			this.releaseMaxCurrent = releaseMaxCurrent;
			this.releaseNormalCurrent = releaseNormalCurrent;
			this.releaseLowCurrent = releaseLowCurrent;
			this.escapeSteps = escapeSteps;
			this.transportSteps = transportSteps;
			this.pastOnSteps = pastOnSteps;
			this.pastOffSteps = pastOffSteps;
			this.reverseStepsTrackerOn = reverseStepsTrackerOn;
			this.releaseSteps = releaseSteps;
			this.reverseStepsTrackerOff = reverseStepsTrackerOff;
		}

		/// <summary>
		/// Every property is a plain get and set over its field, so changed values take effect in
		/// the next ToBinaryStream call.
		/// </summary>
		[Description("Frequency for escape mode.")]
		public TU16 EscapeFrequency
		{
			get { return escapeFrequency;; }
			set { escapeFrequency=value; }
		}

		[Description("Frequency for transport mode.")]
		public TU16 TransportFrequency
		{
			get { return transportFrequency;; }
			set { transportFrequency=value; }
		}

		[Description("Frequency for release mode.")]
		public TU16 ReleaseFrequency
		{
			get { return releaseFrequency;; }
			set { releaseFrequency=value; }
		}

		[Description("Current for escape mode.")]
		public TU8 EscapeCurrent
		{
			get { return escapeCurrent;; }
			set { escapeCurrent=value; }
		}

		[Description("Current for transport mode.")]
		public TU8 TransportCurrent
		{
			get { return transportCurrent;; }
			set { transportCurrent=value; }
		}

		[Description("Current for enter stop mode.")]
		public TU8 EnterStopCurrent
		{
			get { return enterStopCurrent;; }
			set { enterStopCurrent=value; }
		}

		[Description("Current for release in max current mode.")]
		public TU8 ReleaseMaxCurrent
		{
			get { return releaseMaxCurrent;; }
			set { releaseMaxCurrent=value; }
		}

		[Description("Current for release in normal current mode.")]
		public TU8 ReleaseNormalCurrent
		{
			get { return releaseNormalCurrent;; }
			set { releaseNormalCurrent=value; }
		}

		[Description("Current for release in low current mode.")]
		public TU8 ReleaseLowCurrent
		{
			get { return releaseLowCurrent;; }
			set { releaseLowCurrent=value; }
		}

		[Description("Number of steps in escape mode.")]
		public TU16 EscapeSteps
		{
			get { return escapeSteps;; }
			set { escapeSteps=value; }
		}

		[Description("Number of steps in transport mode.")]
		public TU16 TransportSteps
		{
			get { return transportSteps;; }
			set { transportSteps=value; }
		}

		[Description("Number of steps in past on mode.")]
		public TU16 PastOnSteps
		{
			get { return pastOnSteps;; }
			set { pastOnSteps=value; }
		}

		[Description("Number of steps in past off mode.")]
		public TU16 PastOffSteps
		{
			get { return pastOffSteps;; }
			set { pastOffSteps=value; }
		}

		[Description("Number of steps to reverse when in tracker on.")]
		public TU16 ReverseStepsTrackerOn
		{
			get { return reverseStepsTrackerOn;; }
			set { reverseStepsTrackerOn=value; }
		}

		[Description("Number of steps in release mode.")]
		public TU16 ReleaseSteps
		{
			get { return releaseSteps;; }
			set { releaseSteps=value; }
		}

		[Description("Number of steps to reverse when in tracker off.")]
		public TU16 ReverseStepsTrackerOff
		{
			get { return reverseStepsTrackerOff;; }
			set { reverseStepsTrackerOff=value; }
		}

		[DefaultValue(false)]
		public override Boolean IsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Browsable(false) hides the protocol constants from property-grid editors, leaving only
		/// the sixteen tuning values and IsInternal visible.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetFlipArmParameters"; }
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

		/// <summary>
		/// The write order is the wire format: frequencies, then currents, then steps, each in
		/// declaration order. Reordering a line here without the same change in ParseBinaryStream
		/// misaligns every later value. For example, swapping a TU8 with a TU16 shifts the
		/// boundaries of all the values that follow.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				escapeFrequency.ToBinaryStream(writer);
				transportFrequency.ToBinaryStream(writer);
				releaseFrequency.ToBinaryStream(writer);
				escapeCurrent.ToBinaryStream(writer);
				transportCurrent.ToBinaryStream(writer);
				enterStopCurrent.ToBinaryStream(writer);
				releaseMaxCurrent.ToBinaryStream(writer);
				releaseNormalCurrent.ToBinaryStream(writer);
				releaseLowCurrent.ToBinaryStream(writer);
				escapeSteps.ToBinaryStream(writer);
				transportSteps.ToBinaryStream(writer);
				pastOnSteps.ToBinaryStream(writer);
				pastOffSteps.ToBinaryStream(writer);
				reverseStepsTrackerOn.ToBinaryStream(writer);
				releaseSteps.ToBinaryStream(writer);
				reverseStepsTrackerOff.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the sixteen values back in exactly the order ToBinaryStream writes them. It does
		/// not consult count, so the reader must hold at least the full payload.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU16>(reader, out escapeFrequency);
				Globals.UnPack<TU16>(reader, out transportFrequency);
				Globals.UnPack<TU16>(reader, out releaseFrequency);
				Globals.UnPack<TU8>(reader, out escapeCurrent);
				Globals.UnPack<TU8>(reader, out transportCurrent);
				Globals.UnPack<TU8>(reader, out enterStopCurrent);
				Globals.UnPack<TU8>(reader, out releaseMaxCurrent);
				Globals.UnPack<TU8>(reader, out releaseNormalCurrent);
				Globals.UnPack<TU8>(reader, out releaseLowCurrent);
				Globals.UnPack<TU16>(reader, out escapeSteps);
				Globals.UnPack<TU16>(reader, out transportSteps);
				Globals.UnPack<TU16>(reader, out pastOnSteps);
				Globals.UnPack<TU16>(reader, out pastOffSteps);
				Globals.UnPack<TU16>(reader, out reverseStepsTrackerOn);
				Globals.UnPack<TU16>(reader, out releaseSteps);
				Globals.UnPack<TU16>(reader, out reverseStepsTrackerOff);
				// Reached only after all sixteen reads succeed.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// A failure partway through leaves the fields read before it holding new values,
				// so Failed is set before the exception is rethrown.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
