using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonDiagnostics
{
#region ALL TYPES GROUPED BY TYPE

	/// <summary>
	/// Request temeprature values from the device.
	/// </summary>
	[Response]
	public class GetTemperatures_Response : DeviceResponse<GetTemperatures_Response>
	{
	    /// <summary>
	    /// Function identifier constant for function GetTemperatures
	    /// </summary>
	    public const byte Id = 1;
	
	    // Parameters for function GetTemperatures
	
	    // Members
	    private TArray<Temperature> temperatures;
	    
		/// <summary>
		/// Construct a new empty Response typeof(GetTemperatures_Response)
		/// </summary>
		public GetTemperatures_Response()
		{
	            // The array starts empty, so a default response serializes as a list of zero
	            // temperatures.
	            temperatures = new TArray<Temperature>();
		}
	
		/// <summary>
		/// Construct a new Response typeof(GetTemperatures_Response) with specified member data values
		/// </summary>
		/// <param name="temperatures">An array of temperatures</param>
	    public GetTemperatures_Response(TArray<Temperature> temperatures)
	    {
	        // The array is stored as passed. A null array throws once ToBinaryStream runs.
	        this.temperatures = temperatures;
	    }
	    
		/// <summary>
		/// Parameter temperatures value for function GetTemperatures
		/// </summary>
		[System.ComponentModel.Description("An array of temperatures")]
		public Temperature[] Temperatures
		{
		    // TArray<Temperature> and Temperature[] are converted implicitly in both directions,
		    // here and in the setter.
		    get
		    {
		        return temperatures;
		    }
		    set
		    {
		        temperatures = value;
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
	    /// Function identifier constant for function GetTemperatures
	    /// </summary>
		[System.ComponentModel.Browsable(false)]
	    public override byte Func_Id
	    {
	        get
	        {
	            // The value matches GetTemperatures_Request.Id, which pairs this response with its
	            // request.
	            return Id;
	        }
	    }
	
	    /// <summary>
	    /// Name for function GetTemperatures
	    /// </summary>
		[System.ComponentModel.Browsable(false)]
	    public override String Func_Name
	    {
	        get
	        {
	            return "GetTemperatures";
	        }
	    }
	
	    /// <summary>
	    /// Interface identifier for function GetTemperatures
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
			// This must stay consistent with the time out declared by GetTemperatures_Request,
			// which is also 2.
			get { return (TU16)2; }
		}

		#region DeviceDataType Implementation

		/// <summary>
		/// Parameters for function GetTemperatures
		/// Pack the data members to the binary stream
		/// </summary>
		/// <param name="writer">The stream to pack to</param>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				// The whole payload is the temperatures array. Each element is written in
				// Temperature field order.
				temperatures.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parameters for function GetTemperatures
		/// Extract the data members from the binary stream
		/// </summary>
		/// <param name="reader">The reader for the input data</param>
		/// <param name="count">Number of bytes available in the steam (from and including the reader cursor position)</param>
		public override void ParseBinaryStream (BinaryReader reader, int count)
		{
			try
			{
				// Parsed becomes All only after every Temperature in the array has been read.
				Globals.UnPack(reader, out temperatures);
				Parsed = ParsedStatus.All;
			}
			catch (Exception)
			{
				// A failure in any element marks the whole response Failed and rethrows.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
#pragma warning restore 1591
#endregion
}
