/*
 * Carries the DafneAverageLevel value returned for function 34 on interface 44 and moves it to and
 * from a binary stream. The whole payload is that one enum, written and read through
 * CalrivoSerializeRoot. ParseBinaryStream sets Parsed to Success only after the read returns, and
 * to Failed if it throws.
 */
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
	/// The request response with the active averaga setting used in Dafne.
	/// </summary>
	[Description("SRX board need to be in power state FpgaRun or above to run this request.\nThe request response with the active averaga setting used in Dafne.")]
	[Response]
	public class DafneAverageLevelGet_Response: DeviceResponse<DafneAverageLevelGet_Response>
	{
		#region [ Constants ]

		/// <summary>
		/// Same value as Func_Id and as the Id of the matching request class, which pairs request
		/// and response.
		/// </summary>
		public const byte Id = 34;

		#endregion
		#region [ Data members ]

		private DafneAverageLevel level;

		#endregion
		#region [ Construct/Destruct ]

		public DafneAverageLevelGet_Response()
		{ 		
			// Starts at Average_1Pulse so the field holds a defined enum member before any parse.
			level = DafneAverageLevel.Average_1Pulse;
		}

		public DafneAverageLevelGet_Response(DafneAverageLevel level)
		{ 
			this.level = level;
		}

		#endregion
		#region [ Properties ]

		[Description(null)]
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
				return 34;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get 
			{
				return "DafneAverageLevelGet";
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

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The enum is the only item written, so its encoded width, chosen by
				// CalrivoSerializeRoot, must match what ReadEnum consumes in ParseBinaryStream.
				CalrivoSerializeRoot.WriteEnum<DafneAverageLevel>(this.level, writer);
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
				level = (DafneAverageLevel)CalrivoSerializeRoot.ReadEnum<DafneAverageLevel>(reader);

				// Status handling
				
				Parsed = ParsedStatus.Success;
			}
			catch(Exception)
			{
				// level is assigned only after ReadEnum returns, so on failure it keeps its
				// earlier value while Parsed records the failure before the rethrow.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
}
