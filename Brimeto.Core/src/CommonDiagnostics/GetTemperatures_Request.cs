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
	[Request]
	public class GetTemperatures_Request : DeviceRequest<GetTemperatures_Request>
	{
	    /// <summary>
	    /// Function identifier constant for function GetTemperatures
	    /// </summary>
	    public const byte Id = 1;
	    
		/// <summary>
		/// Construct an empty Request typeof(GetTemperatures_Request)
		/// </summary>
		public GetTemperatures_Request()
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
	    /// Function identifier constant for function GetTemperatures
	    /// </summary>
		[System.ComponentModel.Browsable(false)]
	    public override byte Func_Id
	    {
	        // GetTemperatures_Response uses the same Id value, so the request and its response
	        // share one function identifier.
	        get
	        {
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
	            // All functions in this component report interface 32. Only Func_Id tells
	            // GetTemperatures apart from GetAdValues, GetSysInfo and SimCapabilityError.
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
			// This value is nonzero, so this function carries its own time out instead of falling
			// back to the device's general value.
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
			// The request has no parameters, so nothing is written and the body is empty.
			try
			{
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
				// There is nothing to read, so this always reports All whatever count holds.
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
