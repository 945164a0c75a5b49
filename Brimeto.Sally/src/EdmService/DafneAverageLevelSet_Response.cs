namespace Brimeto.Sally.EdmService
{
	using System;
	using System.IO;
	using System.ComponentModel;

	using Brimeto.Types;
	using Brimeto.Types.Devices;


	// Class Defines
	/// <summary>
	/// SRX board need to be in power state FpgaRun or above to run this request.
	/// The request will set from how many pulses Dafne will average data before trying to find reference and target pulse.
	/// The value must be in the range 1 - 64 and in the power of 2. For this reason a enum is used as argument to avoid mistake.
	/// </summary>
	[Description("SRX board need to be in power state FpgaRun or above to run this request.\nThe request will set from how many pulses Dafne will average data before trying to find reference and target pulse.\nThe value must be in the range 1 - 64 and in the power of 2. For this reason a enum is used as argument to avoid mistake.")]
	[Response]
	public class DafneAverageLevelSet_Response: DeviceResponse<DafneAverageLevelSet_Response>
	{
		#region [ Constants ]

		/// <summary>
		/// Pairs with DafneAverageLevelSet_Request; the response is an acknowledgement with no
		/// payload.
		/// </summary>
		public const byte Id = 33;

		#endregion
		#region [ Construct/Destruct ]

		public DafneAverageLevelSet_Response()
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
				return 33;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get 
			{
				return "DafneAverageLevelSet";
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
		/// Nothing is written, because the set response has no body.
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
		/// Parsing succeeds without reading. The device reports rejection, such as an unmet power
		/// state, outside this body.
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
