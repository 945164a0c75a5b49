/*
 * Builds message 28, which sends a new horizontal circle adjustment to the device as a single TD64
 * delta in radians. Its payload layout is the same as GetHorizontalCircleAdjust_Response: one TD64
 * written by ToBinaryStream and read by ParseBinaryStream. The request can be created empty and
 * filled through HaDeltaRadians, or given the value in the constructor.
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
	/// Sets the zero reference of the horizontal angle.
	/// </summary>
	[Description("Sets the zero reference of the horizontal angle.")]
	[Brimeto.Types.RequestAttribute]
	public class SetHorizontalCircleAdjust_Request : DeviceRequest<SetHorizontalCircleAdjust_Request>
	{
		/// <summary>
		/// Request type Id
		/// </summary>
		public const byte Id = (byte)28; //Hex: 0X1C
		
		/// <summary>
		/// The only payload field. The default constructor fills it, so serialising an unset
		/// request still writes a value.
		/// </summary>
		private TD64 haDeltaRadians;
	
	    public SetHorizontalCircleAdjust_Request()
	    {
			haDeltaRadians = new TD64();
	    }
		
		public SetHorizontalCircleAdjust_Request(TD64 haDeltaRadians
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
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
	    {
	    	try
	    	{
				// One TD64 is the entire payload. ParseBinaryStream below reads the same single
				// value back.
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
				// Reached only after the TD64 was read. A failed read records ParseException
				// instead and rethrows.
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
