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
	[Request]
	public class GetAdValues_Request : DeviceRequest<GetAdValues_Request>
	{
	    /// <summary>
	    /// Function identifier constant for function GetAdValues
	    /// </summary>
	    public const byte Id = 2;
	    
		/// <summary>
		/// Construct an empty Request typeof(GetAdValues_Request)
		/// </summary>
		public GetAdValues_Request()
		{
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
	            // GetAdValues_Response uses the same Id value, 2, so the request and its response
	            // share one function identifier.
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
	            // This is the same interface 32 as the other functions in this component. Only
	            // Func_Id distinguishes GetAdValues.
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
			// This value is nonzero, so the general device time out is not used for this function.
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
			// GetAdValues takes no parameters, so the request body is empty.
			try
			{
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
				// Nothing is read, so parsing this request always reports All, even when count is
				// zero.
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
