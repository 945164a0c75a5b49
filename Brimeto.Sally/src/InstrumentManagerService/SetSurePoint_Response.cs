/*
 * Represents the response to message 26, SetSurePoint. It declares no fields of its own, so its
 * serialised payload is empty. Only the identity members distinguish it: Id and Func_Id 26,
 * Func_Name "SetSurePoint" and interface 48.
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
	/// Enable and disable SurePoint
	/// </summary>
	[Description(@"Enable and disable SurePoint")]
	[Brimeto.Types.ResponseAttribute]
	public class SetSurePoint_Response : DeviceResponse<SetSurePoint_Response> 
	{
		/// <summary>
		/// Response type Id
		/// </summary>
		public const byte Id = (byte)26; //Hex: 0X1A
	
	    public SetSurePoint_Response()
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
		        return 26;
		    }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
		    get
		    {
		        return "SetSurePoint";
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
		/// Writes no payload bytes, which is what ParseBinaryStream expects.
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
	    /// Consumes nothing from reader and flags the message as parsed. The catch path sets
	    /// ParseException and rethrows.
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
