/*
 * Builds the request for message 29 on interface 48, which asks the device for its horizontal
 * circle adjustment. The request carries no payload, so only its identity members distinguish it
 * from other requests. GetHorizontalCircleAdjust_Response uses the same number 29 and the same
 * function name.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using Brimeto.Sally;

	[Brimeto.Types.RequestAttribute]
	[Description("Gets the zero reference of the horizontal angle.")]
	public class GetHorizontalCircleAdjust_Request : DeviceRequest<GetHorizontalCircleAdjust_Request>
	{
		/// <summary>
		/// Request type Id
		/// </summary>
		public const byte Id = (byte)29; //Hex: 0X1D
	
	    public GetHorizontalCircleAdjust_Request()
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
		        // Returns the same value as Id, 29 or 0x1D, which is also the Func_Id of
		        // GetHorizontalCircleAdjust_Response.
		        return 29;
		    }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
		    get
		    {
		        return "GetHorizontalCircleAdjust";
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
		/// Writes nothing, because the request has no fields. The catch only rethrows.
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
	    /// Reads nothing from reader and marks the message as parsed OK.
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
