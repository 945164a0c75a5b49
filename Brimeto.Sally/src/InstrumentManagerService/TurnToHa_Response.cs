/*
 * Represents the response to message 24, TurnToHa. Its Description says the instrument turns to a
 * horizontal angle and keeps the current vertical one. The same Description names TurnToComplete
 * as the signal that positioning is done, and this class carries no data of its own. Its payload
 * is empty in both directions.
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
	[Description("Turns to the specified horizontal angle and keeps the current vertical angle. TurnToComplete is sent when positioning is done.")]
	public class TurnToHa_Response : DeviceResponse<TurnToHa_Response> 
	{
		/// <summary>
		/// Response type Id
		/// </summary>
		public const byte Id = (byte)24; //Hex: 0X18
	
	    public TurnToHa_Response()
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
		        // Returns 24, the same number as Id, 0x18.
		        return 24;
		    }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
		    get
		    {
		        return "TurnToHa";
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
		/// The class has no fields, so no bytes are written.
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
	    /// Reads nothing. Only Parsed is updated.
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
