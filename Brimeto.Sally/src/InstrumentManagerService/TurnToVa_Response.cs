/*
 * Represents the response to message 25, TurnToVa. It carries no fields: the target angle and
 * accuracy travel only in TurnToVa_Request. The class Description names TurnToComplete as the
 * separate signal that positioning is done. Its identity is Id and Func_Id 25, Func_Name
 * "TurnToVa" and interface 48.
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
	/// Turns to the specified vertical angle and keeps the current horizontal angle. TurnToComplete is sent when 
	///	positioning is done.
	/// </summary>
	[Brimeto.Types.ResponseAttribute]
	[Description("Turns to the specified vertical angle and keeps the current horizontal angle. TurnToComplete is sent when positioning is done.")]
	public class TurnToVa_Response : DeviceResponse<TurnToVa_Response> 
	{
		/// <summary>
		/// Response type Id
		/// </summary>
		public const byte Id = (byte)25; //Hex: 0X19
	
	    public TurnToVa_Response()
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
		        // Returns 25, the value of Id and of Func_Id in TurnToVa_Request.
		        return 25;
		    }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
		    get
		    {
		        return "TurnToVa";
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
		/// The payload is empty, so nothing is written.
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
	    /// No bytes are consumed. Only the parsed status is set.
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
