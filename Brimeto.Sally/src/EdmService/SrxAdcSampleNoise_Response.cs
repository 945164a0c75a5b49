namespace Brimeto.Sally.EdmService
{
	using System;
	using System.IO;
	using System.ComponentModel;

	using Brimeto.Types;
	using Brimeto.Types.Devices;


	// Class Defines
	/// <summary>
	/// This request is used to find the frequency components with the10 highest amplitudes for ADC samples on SRX board.
	/// It will give an answer to if any extra disturbence occur in the system.
	/// The command requires full power on all boards, SRX = AnalogInput, RFE= Dynamic and FAT=BoostAmplifier.
	/// This to generated highest possible noise.
	/// </summary>
	[Description("This request is used to find the frequency components with the10 highest amplitudes for ADC samples on SRX board.\nIt will give an answer to if any extra disturbence occur in the system.\nThe command requires full power on all boards, SRX = AnalogInput, RFE= Dynamic and FAT=BoostAmplifier.\nThis to generated highest possible noise.")]
	[Response]
	public class SrxAdcSampleNoise_Response: DeviceResponse<SrxAdcSampleNoise_Response>
	{
		#region [ Constants ]

		/// <summary>
		/// Pairs with SrxAdcSampleNoise_Request.
		/// </summary>
		public const byte Id = 35;

		#endregion
		#region [ Data members ]

		private TD64 dcLevel;
		private TD64 maxPeakPeak;
		private TArray<FrequencyComponent> freqComponents;

		#endregion		
		#region [ Construct/Destruct ]

		public SrxAdcSampleNoise_Response()
		{ 		
			dcLevel = new TD64();
			maxPeakPeak = new TD64();
			// Starts as an empty array, so the response serializes even before any components are
			// set.
			freqComponents = new TArray<FrequencyComponent>();
		}

		/// <summary>
		/// The arguments are stored without copying or checks; the caller keeps sharing the same
		/// array instance.
		/// </summary>
		public SrxAdcSampleNoise_Response(TD64 dcLevel,TD64 maxPeakPeak,TArray<FrequencyComponent> freqComponents)
		{ 
			this.dcLevel = dcLevel;
			this.maxPeakPeak = maxPeakPeak;
			this.freqComponents = freqComponents;
		}

		#endregion
		#region [ Properties ]

		/// <summary>
		/// The DC componet result from FFT
		/// </summary>
		[Description("The DC componet result from FFT")]
		public TD64 DcLevel
		{
			get { return dcLevel; }
			set { dcLevel = value; }		
		}

		/// <summary>
		/// The difference between highest and lowest value from the samples used in FFT analysis.
		/// </summary>
		[Description("The difference between highest and lowest value from the samples used in FFT analysis.")]
		public TD64 MaxPeakPeak
		{
			get { return maxPeakPeak; }
			set { maxPeakPeak = value; }		
		}

		/// <summary>
		/// A list with frequencies and their amplitude.
		/// The unit for the frequency is MHz and the amplitude is peak value (half peak to peak).
		/// </summary>
		[Description("A list with frequencies and their amplitude.\nThe unit for the frequency is MHz and the amplitude is peak value (half peak to peak).")]
		public FrequencyComponent[] FreqComponents
		{
			// This conversion relies on a conversion operator of TArray. A null field is passed to
			// that operator unchecked.
			get { return (FrequencyComponent[])freqComponents; }
			set { freqComponents = (TArray<FrequencyComponent>)value; }		
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get 
			{
				return 35;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get 
			{
				return "SrxAdcSampleNoise";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get 
			{
				return 44;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get 
			{
				return 0;
			}
		}
		#endregion
		#region [ Methods ]

		/// <summary>
		/// Two scalars come first and the variable-length array comes last. This layout must match
		/// ParseBinaryStream exactly.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				dcLevel.ToBinaryStream(writer);
				maxPeakPeak.ToBinaryStream(writer);
				freqComponents.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Normal parsing
				Brimeto.Types.Globals.UnPack(reader, out dcLevel);
				Brimeto.Types.Globals.UnPack(reader, out maxPeakPeak);
				// The array is unpacked last, so its length must come from the stream itself
				// rather than from count.
				Brimeto.Types.Globals.UnPack(reader, out freqComponents);

				// Status handling
				
				Parsed = ParsedStatus.Success;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
}
