/*
 * Builds the payload-free request for message 27 on interface 48, which asks the instrument for
 * its accuracy specification. The data class that matches it is GetSurveyInstrumentData_Response,
 * which has the same Id and function name.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using Brimeto.Sally;

	/// <summary>
	/// Returns specification data about the accuracy of the instrument
	/// </summary>
	[Description("Returns specification data about the accuracy of the instrument")]
	[Brimeto.Types.RequestAttribute]
	public class GetSurveyInstrumentData_Request : DeviceRequest<GetSurveyInstrumentData_Request>
	{
		/// <summary>
		/// Request type Id
		/// </summary>
		public const byte Id = (byte)27; //Hex: 0X1B
	
	    public GetSurveyInstrumentData_Request()
	    {
	    }

		[DefaultValue(false)]
		public override bool IsInternal
		{
		    get
		    {
		        return false;
		    }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
		    // Returns the same value as Id, 27 or 0x1B, matching Func_Id in
		    // GetSurveyInstrumentData_Response.
		    get
		    {
		        return 27;
		    }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
		    get
		    {
		        return "GetSurveyInstrumentData";
		    }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
		    get
		    {
		        return 48;
		    }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
		    get
		    {
		        return TU16.MinValue;
		    }
		}
		
		/// <summary>
		/// Nothing is written, because the request has no fields.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
	    {
	    	try
	    	{

	    	}
	    	catch(System.Exception e)
	    	{
	    		throw;
	    	}
	    }
	    
	    /// <summary>
	    /// No bytes are consumed. The method only flags the message as parsed.
	    /// </summary>
	    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
	    {
	    	try
	    	{
				Parsed = ParsedStatus.OK;
	    	}
	    	catch(System.Exception e)
	    	{
				Parsed = ParsedStatus.ParseException;
	    		throw;
	    	}
	    }
	}
	
}
