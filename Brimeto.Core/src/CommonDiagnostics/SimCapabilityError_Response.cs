using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonDiagnostics
{
#region ALL TYPES GROUPED BY TYPE

	/// <summary>
	/// Simulate a capability error. 
	/// In order to not crash the application; Device is expected to respond with the correct response for requested function, but with a fail status.
	/// </summary>
	/// <note>Obviously this function is meant to test a host application (and field units) upon a critical error e.i. that the device does not respond. 
	/// </note>
	/// <since>1</since>
	[Response]
	public class SimCapabilityError_Response : DeviceResponse<SimCapabilityError_Response>
	{
	    /// <summary>
	    /// Function identifier constant for function SimCapabilityError
	    /// </summary>
	    public const byte Id = 4;
	    
		/// <summary>
		/// Construct a new empty Response typeof(SimCapabilityError_Response)
		/// </summary>
		public SimCapabilityError_Response()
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
	    /// Function identifier constant for function SimCapabilityError
	    /// </summary>
		[System.ComponentModel.Browsable(false)]
	    public override byte Func_Id
	    {
	        get
	        {
	            // The value matches SimCapabilityError_Request.Id, which pairs this response with
	            // its request.
	            return Id;
	        }
	    }
	
	    /// <summary>
	    /// Name for function SimCapabilityError
	    /// </summary>
		[System.ComponentModel.Browsable(false)]
	    public override String Func_Name
	    {
	        get
	        {
	            return "SimCapabilityError";
	        }
	    }
	
	    /// <summary>
	    /// Interface identifier for function SimCapabilityError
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
			// Zero means no time out of its own, the same as SimCapabilityError_Request, so the
			// device's general time out applies.
			get { return (TU16)0; }
		}

		#region DeviceDataType Implementation

		/// <summary>
		/// Parameters for function SimCapabilityError
		/// Pack the data members to the binary stream
		/// </summary>
		/// <param name="writer">The stream to pack to</param>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			// The response has no data members, so nothing is written and the body is empty.
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parameters for function SimCapabilityError
		/// Extract the data members from the binary stream
		/// </summary>
		/// <param name="reader">The reader for the input data</param>
		/// <param name="count">Number of bytes available in the steam (from and including the reader cursor position)</param>
		public override void ParseBinaryStream (BinaryReader reader, int count)
		{
			try
			{
				// Nothing is read, so parsing this response always reports All, whatever count
				// holds.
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
