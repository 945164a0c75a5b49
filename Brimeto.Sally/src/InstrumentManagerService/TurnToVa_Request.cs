/*
 * Builds message 25, which asks the servo to turn to vertical angle VAngle while keeping the
 * horizontal angle. The turn is complete once the servo is within Accuracy of the target. Both
 * values are TD64 in radians and together make up the whole payload, VAngle first and then
 * Accuracy. ToBinaryStream and ParseBinaryStream must keep that order, or the two values would be
 * swapped on reading.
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
	[Description("Turns to the specified vertical angle and keeps the current horizontal angle. TurnToComplete is sent when positioning is done.")]
	public class TurnToVa_Request : DeviceRequest<TurnToVa_Request>
	{
		/// <summary>
		/// Request type Id
		/// </summary>
		public const byte Id = (byte)25; //Hex: 0X19
		
		private TD64 vAngle;
		
		private TD64 accuracy;
	
	    /// <summary>
	    /// Fills both fields, so an empty request can still be serialised.
	    /// </summary>
	    public TurnToVa_Request()
	    {
			vAngle = new TD64();
			accuracy = new TD64();
	    }
		
		/// <summary>
		/// Stores the arguments as given. The parameter order vAngle, accuracy matches the wire
		/// order.
		/// </summary>
		public TurnToVa_Request(TD64 vAngle
					, TD64 accuracy
					)
		{
			this.vAngle = vAngle;
			this.accuracy = accuracy;
		}

		[Description("[rad]")]
		public TD64 VAngle {
			get { return vAngle; }
			set { vAngle = value; }
		}

		[Description("How close to the desired angle the servo should be before sending the complete event [rad]")]
		public TD64 Accuracy {
			get { return accuracy; }
			set { accuracy = value; }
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
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
	    {
	    	try
	    	{
				// VAngle goes first, and ParseBinaryStream reads it back first.
				vAngle.ToBinaryStream(writer);
				accuracy.ToBinaryStream(writer);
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
				Globals.UnPack<TD64>(reader, out vAngle);
				Globals.UnPack<TD64>(reader, out accuracy);
				// Set only after both TD64 values were read. If either read throws, ParseException
				// is recorded and the exception is rethrown.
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
