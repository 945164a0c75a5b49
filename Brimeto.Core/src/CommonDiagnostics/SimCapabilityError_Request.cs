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
	[Request]
	public class SimCapabilityError_Request : DeviceRequest<SimCapabilityError_Request>
	{
	    /// <summary>
	    /// Function identifier constant for function SimCapabilityError
	    /// </summary>
	    public const byte Id = 4;
	
	    // Parameters for function SimCapabilityError
	
	    // Members
	    private TU16 capabilityId;
	    
		/// <summary>
		/// Construct a new empty Request typeof(SimCapabilityError_Request)
		/// </summary>
		public SimCapabilityError_Request()
		{
		        // The capability id starts as an empty TU16, so a default request still serializes
		        // one field.
		        capabilityId = new TU16();
		}
	
		/// <summary>
		/// Construct a new Request typeof(SimCapabilityError_Request) with specified member data values
		/// </summary>
		/// <param name="capabilityId">The capability that the device should simulate error</param>
	    public SimCapabilityError_Request(TU16 capabilityId)
	    {
	        // The value is stored as passed. A null argument throws once ToBinaryStream runs.
	        this.capabilityId = capabilityId;
	    }
	    
		/// <summary>
		/// Parameter capabilityId value for function SimCapabilityError
		/// </summary>
		[System.ComponentModel.Description("The capability that the device should simulate error")]
		public TU16 CapabilityId
		{
		    get
		    {
		        return capabilityId;
		    }
		    set
		    {
		        capabilityId = value;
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
	    /// Function identifier constant for function SimCapabilityError
	    /// </summary>
		[System.ComponentModel.Browsable(false)]
	    public override byte Func_Id
	    {
	        get
	        {
	            // SimCapabilityError_Response uses the same Id value, 4, so the request and its
	            // response share one function identifier.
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
	            // This is the same interface 32 as the other functions in this component. Only
	            // Func_Id distinguishes SimCapabilityError.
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
			// Zero means this function sets no time out of its own, so the device's general time
			// out applies. This differs from the other functions here, which use 2.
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
			try
			{
				// The only parameter on the wire is the TU16 capability id. The device is expected
				// to fail that capability.
				capabilityId.ToBinaryStream(writer);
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
				// This reads exactly one TU16. Parsed becomes All only once it has been read.
				Globals.UnPack(reader, out capabilityId);
				Parsed = ParsedStatus.All;
			}
			catch (Exception)
			{
				// A short or unreadable stream marks the request Failed and rethrows.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
#pragma warning restore 1591
#endregion
}
