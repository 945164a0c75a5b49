/*
 * Carries the device's answer to message 29 as one TD64, HaDeltaRadians. Its Description calls
 * this the positive delta, in radians, between the user-supplied horizontal angle and the
 * instrument's fixed one. ToBinaryStream writes this value as the only payload item, and
 * ParseBinaryStream reads it back the same way. Both sides of the exchange must therefore agree
 * that the payload is exactly one TD64.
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
	/// Gets the zero reference of the horizontal angle.
	/// </summary>
	[Brimeto.Types.ResponseAttribute]
	[Description("Gets the zero reference of the horizontal angle.")]
	public class GetHorizontalCircleAdjust_Response : DeviceResponse<GetHorizontalCircleAdjust_Response> 
	{
		/// <summary>
		/// Response type Id
		/// </summary>
		public const byte Id = (byte)29; //Hex: 0X1D
		
		/// <summary>
		/// Initialised in the default constructor, so a response built without arguments still has
		/// a value to serialise.
		/// </summary>
		private TD64 haDeltaRadians;
	
	    public GetHorizontalCircleAdjust_Response()
	    {
			haDeltaRadians = new TD64();
	    }
		
		public GetHorizontalCircleAdjust_Response(TD64 haDeltaRadians
					)
		{
			this.haDeltaRadians = haDeltaRadians;
		}

		[Description("The difference between the user suppliedHA and the instrument (fixed) HA. This will be a positive delta value in Radians")]
		public TD64 HaDeltaRadians {
			get { return haDeltaRadians; }
			set { haDeltaRadians = value; }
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
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
	    {
	    	try
	    	{
				// This is the only payload item. ParseBinaryStream reads it back with UnPack<TD64>
				// in the same position.
				haDeltaRadians.ToBinaryStream(writer);
	    	}
	    	catch(System.Exception e)
	    	{
	    		throw;
	    	}
	    }
	    
	    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
	    {
	    	try
	    	{
				Globals.UnPack<TD64>(reader, out haDeltaRadians);
				// Set only after the read completes. If UnPack throws, the catch records
				// ParseException and rethrows to the caller.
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
