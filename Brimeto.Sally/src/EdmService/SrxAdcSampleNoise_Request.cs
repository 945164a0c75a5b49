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
	[Request]
	public class SrxAdcSampleNoise_Request: DeviceRequest<SrxAdcSampleNoise_Request>
	{
		#region [ Constants ]

		/// <summary>
		/// Must match SrxAdcSampleNoise_Response.Id and the value returned by Func_Id.
		/// </summary>
		public const byte Id = 35;

		#endregion		
		#region [ Construct/Destruct ]

		public SrxAdcSampleNoise_Request()
		{
		}

		#endregion

		#region [ Properties ]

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
		/// The request has no arguments; the power state of the boards must already be set before
		/// it is sent.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{

			try
			{
			}
			catch(Exception)
			{
				throw;
			}		
		}

		/// <summary>
		/// Nothing is read; parsing always succeeds.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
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
