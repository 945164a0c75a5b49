/*
 * Builds message 30, a request with no payload that starts the stream of bubble tilt values. Only
 * its Id, Func_Id, Func_Name and interface value set it apart from other requests. The request
 * that stops the stream is message 31, StopBubbleTilt_Request, which has the same empty layout.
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
	/// Starts the stream of bubble tilt values
	/// </summary>
	[Description("Starts the stream of bubble tilt values")]
	[Brimeto.Types.RequestAttribute]
	public class StartBubbleTilt_Request : DeviceRequest<StartBubbleTilt_Request>
	{
		/// <summary>
		/// Request type Id
		/// </summary>
		public const byte Id = (byte)30; //Hex: 0X1E
	
	    public StartBubbleTilt_Request()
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
		
		/// <summary>
		/// Returns 30, the same number as Id and as Func_Id in StartBubbleTilt_Response.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
		    get
		    {
		        return 30;
		    }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
		    get
		    {
		        return "StartBubbleTilt";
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
		/// The request has no parameters, so no bytes are written.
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
	     /// There is nothing to read, so only the parsed status is set.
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
