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
	[Request]
	public class DafneAverageLevelGet_Request: DeviceRequest<DafneAverageLevelGet_Request>
	{
		#region [ Constants ]

		/// <summary>
		/// Must match DafneAverageLevelGet_Response.Id and the value returned by Func_Id.
		/// </summary>
		public const byte Id = 34;

		#endregion		
		#region [ Construct/Destruct ]

		public DafneAverageLevelGet_Request()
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

		/// <summary>
		/// The get request carries no arguments, so nothing is written.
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
		/// Nothing is read; the count argument is unused.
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
