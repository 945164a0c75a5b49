/*
 * Represents the response to message 30, StartBubbleTilt. It has no fields, so its payload is
 * empty. Other responses are told apart from it by Id and Func_Id 30 and Func_Name
 * "StartBubbleTilt" on interface 48. The tilt values themselves are not carried by this class.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using Brimeto.Sally;

	[Brimeto.Types.ResponseAttribute]
	[Description("Starts the stream of bubble tilt values")]
	public class StartBubbleTilt_Response : DeviceResponse<StartBubbleTilt_Response> 
	{
		/// <summary>
		/// Response type Id
		/// </summary>
		public const byte Id = (byte)30; //Hex: 0X1E
	
	    public StartBubbleTilt_Response()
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
		/// The payload is empty, so no bytes are written.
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
	    /// Reads no bytes from reader and only flags the response as parsed.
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
