using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonDiagnostics
{
#region ALL TYPES GROUPED BY TYPE

	/// <summary>
	/// Request AD-values from the device
	/// </summary>
	/// <note>Will contain an "image" of the AD-converters in the device with believed (i.e. without miss represented values) values from all channels in the converter</note>
	[Response]
	public class GetAdValues_Response : DeviceResponse<GetAdValues_Response>
	{
	    /// <summary>
	    /// Function identifier constant for function GetAdValues
	    /// </summary>
	    public const byte Id = 2;
	
	    // Parameters for function GetAdValues
	
	    // Members
	    private TArray<AdConverter> adConverters;
	    
		/// <summary>
		/// Construct a new empty Response typeof(GetAdValues_Response)
		/// </summary>
		public GetAdValues_Response()
		{
	            // The array starts empty, so a default response serializes as zero AD-converters.
	            adConverters = new TArray<AdConverter>();
		}
	
		/// <summary>
		/// Construct a new Response typeof(GetAdValues_Response) with specified member data values
		/// </summary>
		/// <param name="adConverters">A list of AD-converters and measured values in the device</param>
	    public GetAdValues_Response(TArray<AdConverter> adConverters)
	    {
	        // The array is stored as passed. A null array throws once ToBinaryStream runs.
	        this.adConverters = adConverters;
	    }
	    
		/// <summary>
		/// Parameter adConverters value for function GetAdValues
		/// </summary>
		[System.ComponentModel.Description("A list of AD-converters and measured values in the device")]
		public AdConverter[] AdConverters
		{
		    // TArray<AdConverter> and AdConverter[] are converted implicitly in both directions,
		    // here and in the setter.
		    get
		    {
		        return adConverters;
		    }
		    set
		    {
		        adConverters = value;
		    }
		}
	    /// <summary>
	    /// Indicates whether if this function is internal
	    /// </summary>
		[System.ComponentModel.DefaultValue(false)]
	    public override bool IsInternal
	    {
	        get
	        {
	            return false;
	        }
	    }
	
	    /// <summary>
	    /// Function identifier constant for function GetAdValues
	    /// </summary>
		[System.ComponentModel.Browsable(false)]
	    public override byte Func_Id
	    {
	        get
	        {
	            // The value matches GetAdValues_Request.Id, which pairs this response with its
	            // request.
	            return Id;
	        }
	    }
	
	    /// <summary>
	    /// Name for function GetAdValues
	    /// </summary>
		[System.ComponentModel.Browsable(false)]
	    public override String Func_Name
	    {
	        get
	        {
	            return "GetAdValues";
	        }
	    }
	
	    /// <summary>
	    /// Interface identifier for function GetAdValues
	    /// </summary>
		[System.ComponentModel.Browsable(false)]
	    public override byte Func_InterfaceId
	    {
	        get
	        {
	            return 32;
	        }
	    }
	    
		/// <summary>
		/// Default time out value for this function
		/// </summary>
		/// <note>A value of zero indicates no specific time out is set. Usually the device supports a general time out value that should be used if this member is zero.</note>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)2; }
		}

		#region DeviceDataType Implementation

		/// <summary>
		/// Parameters for function GetAdValues
		/// Pack the data members to the binary stream
		/// </summary>
		/// <param name="writer">The stream to pack to</param>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				// The payload is one array of AdConverter. Each converter in turn holds its array
				// of AdChannelData.
				adConverters.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parameters for function GetAdValues
		/// Extract the data members from the binary stream
		/// </summary>
		/// <param name="reader">The reader for the input data</param>
		/// <param name="count">Number of bytes available in the steam (from and including the reader cursor position)</param>
		public override void ParseBinaryStream (BinaryReader reader, int count)
		{
			try
			{
				// This reads two levels of nested arrays. A fault deep in any channel record fails
				// the whole response.
				Globals.UnPack(reader, out adConverters);
				Parsed = ParsedStatus.All;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
#pragma warning restore 1591
#endregion
}
