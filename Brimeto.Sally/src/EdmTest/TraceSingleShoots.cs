using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest {
	/// <summary>
	/// This request will trace all data generted from every single laser pulse. Both data from FPGA and calulated distances.
	/// The request will start EDM for measrment and then automtically stop measurment when requested number of samples are
	/// traced.
	/// </summary>
	[Description("This request will trace all data generted from every single laser pulse. Both data from FPGA and calulated distances.\nThe request will start EDM for measrment and then automtically stop measurment when requested number of samples are\ntraced.")]
	[Brimeto.Types.Request]
	public class TraceSingleShoots_Request
		: Brimeto.Types.Devices.DeviceRequest<TraceSingleShoots_Request> {

		/// <summary>
		/// Id of the function TraceSingleShoots
		/// </summary>
		public const byte Id = 153;

		
		/// <summary>
		/// The wire order is StartPage, Samples, SkipSamples, SendOnlyDistances, all fixed-width
		/// values with no length prefix.
		/// </summary>
		private Brimeto.Types.TU32 startPage;
		private Brimeto.Types.TU32 samples;
		private Brimeto.Types.TU32 skipSamples;
		private Brimeto.Types.TBool sendOnlyDistances;

		/// <summary>
		/// The FPGA send "pages" with data from 20 laser shoot, one buffer every 750us.
		/// This value tells from which page to start save samples. It works an delay or postponed start of data save.
		/// </summary>
		[Description("The FPGA send \"pages\" with data from 20 laser shoot, one buffer every 750us.\nThis value tells from which page to start save samples. It works an delay or postponed start of data save.")]
		public Brimeto.Types.TU32 StartPage {
			set { startPage = value; }
			get { return startPage; }
		}

		/// <summary>
		/// Number of wanted samples to trace.
		/// One sample are genrated every 37.5us, i.e to generate 8000 samples takes 0.3s and
		/// generates approximate 1.2Mbyte of binary data!!!
		/// The number of samples aloud to trace in one request are limited do to avilible buffers in EDM system.
		/// When tracing all data approximate 10000 samples are aloud.
		/// When traceing only distances approximate 400000 samples are aloud.
		/// </summary>
		[Description("Number of wanted samples to trace.\nOne sample are genrated every 37.5us, i.e to generate 8000 samples takes 0.3s and\ngenerates approximate 1.2Mbyte of binary data!!!\nThe number of samples aloud to trace in one request are limited do to avilible buffers in EDM system.\nWhen tracing all data approximate 10000 samples are aloud.\nWhen traceing only distances approximate 400000 samples are aloud.")]
		public Brimeto.Types.TU32 Samples {
			set { samples = value; }
			get { return samples; }
		}

		/// <summary>
		/// This argument makes it possible to skip a given number of sample between every sample traced.
		/// When the argument equals 0 every sample will be traced. When the argument equals 1 every
		/// 2nd sampled are traced.
		/// </summary>
		[Description("This argument makes it possible to skip a given number of sample between every sample traced.\nWhen the argument equals 0 every sample will be traced. When the argument equals 1 every\n2nd sampled are traced.")]
		public Brimeto.Types.TU32 SkipSamples {
			set { skipSamples = value; }
			get { return skipSamples; }
		}

		/// <summary>
		/// When this argument is true only distances will be traced.
		/// The distances are trace in an TU32 array.
		/// You can trace approximate 40 times more distances with this setting.
		/// </summary>
		[Description("When this argument is true only distances will be traced.\nThe distances are trace in an TU32 array.\nYou can trace approximate 40 times more distances with this setting.")]
		public Brimeto.Types.TBool SendOnlyDistances {
			set { sendOnlyDistances = value; }
			get { return sendOnlyDistances; }
		}
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[Browsable(false)]
		public override string Func_Name { get { return "TraceSingleShoots"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 21; }
		}
		
		/// <summary>
		/// The timeout stays at 1 even though a large trace can run far longer. The timeout covers
		/// only the acknowledgement.
		/// </summary>
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut {
			get { return 1; }
		}

		/// <summary>
		/// An empty TU32 gives zero for Samples, so a default request asks for no samples at all.
		/// </summary>
		public TraceSingleShoots_Request () {
			startPage = new Brimeto.Types.TU32();
			samples = new Brimeto.Types.TU32();
			skipSamples = new Brimeto.Types.TU32();
			sendOnlyDistances = new Brimeto.Types.TBool();
		}

		public TraceSingleShoots_Request (Brimeto.Types.TU32 startPage, Brimeto.Types.TU32 samples, Brimeto.Types.TU32 skipSamples, Brimeto.Types.TBool sendOnlyDistances) {
			this.startPage = startPage;
			this.samples = samples;
			this.skipSamples = skipSamples;
			this.sendOnlyDistances = sendOnlyDistances;
		}

	#region PARSE METHODS.
		/// <summary>
		/// Convert this object to a binary data stream.
		/// </summary>
		/// <param name="writer"> <see cref="BinaryWriter"/></param>
		public override void ToBinaryStream(BinaryWriter writer) {

			try {
				// StartPage 
				startPage.ToBinaryStream(writer);
				// Samples 
				samples.ToBinaryStream(writer);
				// SkipSamples 
				skipSamples.ToBinaryStream(writer);
				// SendOnlyDistances 
				sendOnlyDistances.ToBinaryStream(writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Parse the binary data stream into this objects properties.
		/// </summary>
		/// <param name="reader"> <see cref="BinaryReader"/> </param>
		/// <param name="count">
		/// The length of the Stream.
		/// </param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try {			
				// StartPage
				Brimeto.Types.Globals.UnPack(reader, out startPage);
				// Samples
				Brimeto.Types.Globals.UnPack(reader, out samples);
				// SkipSamples
				Brimeto.Types.Globals.UnPack(reader, out skipSamples);
				// SendOnlyDistances
				Brimeto.Types.Globals.UnPack(reader, out sendOnlyDistances);
				Parsed = Brimeto.Types.ParsedStatus.Complete;
			} catch(Exception) {
				Parsed = Brimeto.Types.ParsedStatus.BufferInComplete;
				throw;
			}
		}
	#endregion
	}
	
	/// <summary>
	/// This request will trace all data generted from every single laser pulse. Both data from FPGA and calulated distances.
	/// The request will start EDM for measrment and then automtically stop measurment when requested number of samples are
	/// traced.
	/// </summary>
	[Description("This request will trace all data generted from every single laser pulse. Both data from FPGA and calulated distances.\nThe request will start EDM for measrment and then automtically stop measurment when requested number of samples are\ntraced.")]
	[Brimeto.Types.Response]
	public class TraceSingleShoots_Response
		: Brimeto.Types.Devices.DeviceResponse<TraceSingleShoots_Response> {

		/// <summary>
		/// Id of the function TraceSingleShoots
		/// </summary>
		public const byte Id = 153;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[Browsable(false)]
		public override string Func_Name { get { return "TraceSingleShoots"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 21; }
		}
		
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut {
			get { return 1; }
		}

		public TraceSingleShoots_Response () {
		}

	#region PARSE METHODS.
		/// <summary>
		/// Convert this object to a binary data stream.
		/// </summary>
		/// <param name="writer"> <see cref="BinaryWriter"/></param>
		public override void ToBinaryStream(BinaryWriter writer) {

			// The reply body is empty. The traced data is not carried in this message.
			try {
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Parse the binary data stream into this objects properties.
		/// </summary>
		/// <param name="reader"> <see cref="BinaryReader"/> </param>
		/// <param name="count">
		/// The length of the Stream.
		/// </param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try {			
				Parsed = Brimeto.Types.ParsedStatus.Complete;
			} catch(Exception) {
				Parsed = Brimeto.Types.ParsedStatus.BufferInComplete;
				throw;
			}
		}
	#endregion
	}
}
