/*
 * Represents the response to message 28, SetHorizontalCircleAdjust. It has no fields, so only its
 * identity travels with it: Id and Func_Id 28, Func_Name "SetHorizontalCircleAdjust", interface 48
 * and a DefaultTimeOut of TU16.MinValue.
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
	[Description("Sets the zero reference of the horizontal angle.")]
	public class SetHorizontalCircleAdjust_Response : DeviceResponse<SetHorizontalCircleAdjust_Response> 
	{
		/// <summary>
		/// Response type Id
		/// </summary>
		public const byte Id = (byte)28; //Hex: 0X1C
	
	    public SetHorizontalCircleAdjust_Response()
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
		        return 28;
		    }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
		    get
		    {
		        return "SetHorizontalCircleAdjust";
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
		/// Writes no bytes, which matches ParseBinaryStream, since it reads none.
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
	    /// Marks the response as parsed OK without reading. A response that carries data, such as
	    /// GetHorizontalCircleAdjust_Response, reads its fields before this assignment.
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
