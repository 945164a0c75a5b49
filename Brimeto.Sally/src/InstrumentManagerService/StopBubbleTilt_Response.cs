/*
 * Represents the response to message 31, StopBubbleTilt, with no fields of its own. Its identity
 * members give 31, "StopBubbleTilt" and interface 48. Its DefaultTimeOut is TU16.MinValue, like
 * every other message in this document.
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
	[Brimeto.Types.ResponseAttribute]
	public class StopBubbleTilt_Response : DeviceResponse<StopBubbleTilt_Response> 
	{
		/// <summary>
		/// Response type Id
		/// </summary>
		public const byte Id = (byte)31; //Hex: 0X1F
	
	    public StopBubbleTilt_Response()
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
		/// Writes nothing, because the response has no data.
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
	    /// Consumes no bytes. Parsed is set to OK, or to ParseException if an exception escapes the
	    /// try, and that exception is then rethrown.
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
