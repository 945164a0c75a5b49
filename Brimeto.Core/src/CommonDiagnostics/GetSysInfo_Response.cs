using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonDiagnostics
{
#region ALL TYPES GROUPED BY TYPE

	/// <summary>
	/// Request varoius system info fields from device respectively product. 
	/// Defaults values supported by all device containing the Common Diagnostics component can be found in this function.
	/// </summary>
	[Response]
	public class GetSysInfo_Response : DeviceResponse<GetSysInfo_Response>
	{
	    /// <summary>
	    /// Function identifier constant for function GetSysInfo
	    /// </summary>
	    public const byte Id = 3;
	
	    // Parameters for function GetSysInfo
	
	    // Members
	    private TU32 productOsBuild;
	    
		/// <summary>
		/// Construct a new empty Response typeof(GetSysInfo_Response)
		/// </summary>
		public GetSysInfo_Response()
		{
		        // The build starts as an empty TU32, so a default response can be serialized
		        // without a null check.
		        productOsBuild = new TU32();
		}
	
		/// <summary>
		/// Construct a new Response typeof(GetSysInfo_Response) with specified member data values
		/// </summary>
	    public GetSysInfo_Response(TU32 productOsBuild)
	    {
	        // The value is stored as passed. A null argument throws once ToBinaryStream runs.
	        this.productOsBuild = productOsBuild;
	    }
	    
		/// <summary>
		/// Parameter productOsBuild value for function GetSysInfo
		/// </summary>
		[System.ComponentModel.Description(null)]
		public TU32 ProductOsBuild
		{
		    get
		    {
		        return productOsBuild;
		    }
		    set
		    {
		        productOsBuild = value;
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
	    /// Function identifier constant for function GetSysInfo
	    /// </summary>
		[System.ComponentModel.Browsable(false)]
	    public override byte Func_Id
	    {
	        get
	        {
	            // The value matches GetSysInfo_Request.Id, which pairs this response with its
	            // request.
	            return Id;
	        }
	    }
	
	    /// <summary>
	    /// Name for function GetSysInfo
	    /// </summary>
		[System.ComponentModel.Browsable(false)]
	    public override String Func_Name
	    {
	        get
	        {
	            return "GetSysInfo";
	        }
	    }
	
	    /// <summary>
	    /// Interface identifier for function GetSysInfo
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
			// This must stay consistent with the time out of GetSysInfo_Request, which is also 2.
			get { return (TU16)2; }
		}

		#region DeviceDataType Implementation

		/// <summary>
		/// Parameters for function GetSysInfo
		/// Pack the data members to the binary stream
		/// </summary>
		/// <param name="writer">The stream to pack to</param>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				// The entire payload is this single TU32. Adding fields changes the layout the
				// device must match.
				productOsBuild.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parameters for function GetSysInfo
		/// Extract the data members from the binary stream
		/// </summary>
		/// <param name="reader">The reader for the input data</param>
		/// <param name="count">Number of bytes available in the steam (from and including the reader cursor position)</param>
		public override void ParseBinaryStream (BinaryReader reader, int count)
		{
			try
			{
				// This reads exactly one TU32. Any bytes left after it, as counted by count, are
				// not consumed here.
				Globals.UnPack(reader, out productOsBuild);
				// Parsed becomes All only after the build number has been read.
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
