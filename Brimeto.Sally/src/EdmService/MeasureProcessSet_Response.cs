namespace Brimeto.Sally.EdmService
{
	using System;
	using System.IO;
	using System.ComponentModel;

	using Brimeto.Types;
	using Brimeto.Types.Devices;


	// Class Defines
	/// <summary>
	/// This request is only allowed when the EDM device is in state Service.
	/// The EDM use different measure processes depending on measure mode: Dr, Prism, Scan.
	/// With this request can the internal EDM setting for which process to use be changed.
	/// In Dr and Prism mode is the measurement started with request Edm::StartDataOutput. In Scan mode must sweeps be loaded
	/// and these sen run with request Edm::StartScan.
	/// When the EDM device is in state Run will request Edm::StartDataOutput generate an error if EDM measure mode is
	/// set to Scan. In device mode Service will EDM run the Dr measure process if measure mode is set to Scan and the
	/// request Edm::StartDataOutput is used. Load and run sweeps will always generate an error if measure mode isn't Scan.
	/// </summary>
	[Description("This request is only allowed when the EDM device is in state Service.\nThe EDM use different measure processes depending on measure mode: Dr, Prism, Scan.\nWith this request can the internal EDM setting for which process to use be changed.\nIn Dr and Prism mode is the measurement started with request Edm::StartDataOutput. In Scan mode must sweeps be loaded\nand these sen run with request Edm::StartScan.\nWhen the EDM device is in state Run will request Edm::StartDataOutput generate an error if EDM measure mode is\nset to Scan. In device mode Service will EDM run the Dr measure process if measure mode is set to Scan and the\nrequest Edm::StartDataOutput is used. Load and run sweeps will always generate an error if measure mode isn't Scan.")]
	[Response]
	public class MeasureProcessSet_Response: DeviceResponse<MeasureProcessSet_Response>
	{
		#region [ Constants ]

		/// <summary>
		/// Pairs with MeasureProcessSet_Request through the same Id and Func_InterfaceId.
		/// </summary>
		public const byte Id = 32;

		#endregion
		#region [ Construct/Destruct ]

		public MeasureProcessSet_Response()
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
				return 32;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get 
			{
				return "MeasureProcessSet";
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
		/// The response is an acknowledgement only. It carries no payload, so nothing is written.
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
		/// Nothing is read, so success depends only on the message having arrived.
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
				// Kept for symmetry with the other messages; with an empty body this path is
				// reached only if assigning Parsed throws.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
}
