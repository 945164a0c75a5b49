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
	[Request]
	public class DafneAverageLevelSet_Request: DeviceRequest<DafneAverageLevelSet_Request>
	{
		#region [ Constants ]

		/// <summary>
		/// Must match DafneAverageLevelSet_Response.Id and the value returned by Func_Id.
		/// </summary>
		public const byte Id = 33;

		#endregion
		#region [ Data members ]

		private DafneAverageLevel level;

		#endregion
		#region [ Construct/Destruct ]

		public DafneAverageLevelSet_Request()
		{ 		
			// One pulse is the default, meaning no averaging.
			level = DafneAverageLevel.Average_1Pulse;
		}

		/// <summary>
		/// Using an enum limits the choice to the allowed powers of two from 1 to 64. A value cast
		/// from an integer bypasses that limit.
		/// </summary>
		public DafneAverageLevelSet_Request(DafneAverageLevel level)
		{ 
			this.level = level;
		}

		#endregion
		#region [ Properties ]

		/// <summary>
		/// Dafne will average data according to this setting before sening the data to detector.
		/// </summary>
		[Description("Dafne will average data according to this setting before sening the data to detector.")]
		public DafneAverageLevel Level
		{
			get { return level; }
			set { level = value; }		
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
		/// The enum is the whole payload, encoded by CalrivoSerializeRoot.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<DafneAverageLevel>(this.level, writer);
			}
			catch(Exception)
			{
				throw;
			}		
		}

		/// <summary>
		/// Parsing is the inverse of ToBinaryStream; the type argument must stay DafneAverageLevel
		/// on both sides.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Normal parsing
				level = (DafneAverageLevel)CalrivoSerializeRoot.ReadEnum<DafneAverageLevel>(reader);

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
