/*
 * Builds message 31, the payload-free request that stops the bubble tilt stream described for
 * message 30. It has the same shape as StartBubbleTilt_Request. Only the number 31 and the name
 * StopBubbleTilt differ.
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
	/// Stops the stream of bubble tilt values
	/// </summary>
	[Description("Stops the stream of bubble tilt values")]
	[Brimeto.Types.RequestAttribute]
	public class StopBubbleTilt_Request : DeviceRequest<StopBubbleTilt_Request>
	{
		/// <summary>
		/// Request type Id
		/// </summary>
		public const byte Id = (byte)31; //Hex: 0X1F
	
	    public StopBubbleTilt_Request()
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
		    // Returns 31, the value of Id and of Func_Id in StopBubbleTilt_Response.
		    get
		    {
		        return 31;
		    }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
		    get
		    {
		        return "StopBubbleTilt";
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
		/// There is nothing to serialise, so the writer is left untouched.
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
	     /// There is no payload to read. The method only sets Parsed.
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
