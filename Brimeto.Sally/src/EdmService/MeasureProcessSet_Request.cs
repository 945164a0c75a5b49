namespace Brimeto.Sally.EdmService
{
	using System;
	using System.IO;
	using System.ComponentModel;

	using Brimeto.Types;
	using Brimeto.Sally.Edm;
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
	[Request]
	public class MeasureProcessSet_Request: DeviceRequest<MeasureProcessSet_Request>
	{
		#region [ Constants ]

		/// <summary>
		/// Must match MeasureProcessSet_Response.Id and the value returned by Func_Id.
		/// </summary>
		public const byte Id = 32;

		#endregion
		#region [ Data members ]

		private MeasureMode measureMode;

		#endregion
		#region [ Construct/Destruct ]

		public MeasureProcessSet_Request()
		{ 		
			// Prism is the default, so a request built without an argument selects the Prism
			// process and not Dr.
			measureMode = MeasureMode.Prism;
		}

		/// <summary>
		/// The value is not range-checked; an undefined MeasureMode is passed on to the serializer
		/// as it stands.
		/// </summary>
		public MeasureProcessSet_Request(MeasureMode measureMode)
		{ 
			this.measureMode = measureMode;
		}

		#endregion
		#region [ Properties ]

		[Description(null)]
		public MeasureMode MeasureMode
		{
			get { return measureMode; }
			set { measureMode = value; }		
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
		/// The single payload item is the enum, written by CalrivoSerializeRoot. Its encoded width
		/// must match what the device expects.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<MeasureMode>(this.measureMode, writer);
			}
			catch(Exception)
			{
				throw;
			}		
		}

		/// <summary>
		/// Must read the enum with the same type argument used for writing, or the payload width
		/// will not match.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Normal parsing
				measureMode = (MeasureMode)CalrivoSerializeRoot.ReadEnum<MeasureMode>(reader);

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
