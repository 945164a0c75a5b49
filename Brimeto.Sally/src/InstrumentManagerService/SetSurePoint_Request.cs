/*
 * Builds message 26, which switches SurePoint on or off by sending a single State value.
 * ToBinaryStream writes the state with CalrivoSerializeRoot.WriteEnum, and ParseBinaryStream reads
 * it back with ReadEnum, so both directions use the same enum encoding. The default constructor
 * starts from the State value whose underlying number is zero.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using Brimeto.Sally;

	[Description("Enable and disable SurePoint")]
	[Brimeto.Types.RequestAttribute]
	public class SetSurePoint_Request : DeviceRequest<SetSurePoint_Request>
	{
		/// <summary>
		/// Request type Id
		/// </summary>
		public const byte Id = (byte)26; //Hex: 0X1A
		
		private Brimeto.Sally.InstrumentManager.State state;
	
	    public SetSurePoint_Request()
	    {
			// default(State) is the enum member with numeric value zero, or an unnamed zero if no
			// member has that value.
			state = default(Brimeto.Sally.InstrumentManager.State);
	    }
		
		public SetSurePoint_Request(Brimeto.Sally.InstrumentManager.State state
					)
		{
			this.state = state;
		}

		[Description("Turn SurePoint on or off")]
		public Brimeto.Sally.InstrumentManager.State State {
			get { return state; }
			set { state = value; }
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
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
	    {
	    	try
	    	{
				// This one enum value is the whole payload.
				CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.InstrumentManager.State>(state, writer);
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
				// The result of ReadEnum is cast back to State before it is stored. Parsed becomes
				// OK only if this read does not throw.
				state = (Brimeto.Sally.InstrumentManager.State)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.InstrumentManager.State>(reader);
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
