/*
 * Holds one device variable with eight double-precision parameters for APD temperature
 * compensation. Three are temperatures marking the cold end, the room-temperature slope start and
 * the heat end. Three are gain changes at those points, and two are slopes in percent per pot
 * step. ToBinaryStream writes all eight in declaration order, and ParseBinaryStream reads them
 * back in that same order. Equals requires every field to match.
 */
using System;
using System.IO;               // Binary reader/writer
using System.ComponentModel;   // Description
using Brimeto.Sally.EdmTest;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("")]
	public class ApdTemperatureCompensation : VariableType
	{
		#region Variable Id
	  public const ushort VariableId = 5411;
	  #endregion
	
		#region Local variables
		/// <summary>
		/// The eight fields form the binary layout in this order. Adding, removing or reordering
		/// one must be mirrored in both ToBinaryStream and ParseBinaryStream, or values land in the
		/// wrong fields.
		/// </summary>
		private TD64 heatEndTemperature;
		private TD64 rtSlopeStartTemperature;
		private TD64 coldEndTemperature;
		private TD64 heatGainMultiplication;
		private TD64 rtGainMultiplication;
		private TD64 coldGainMultiplication;
		private TD64 rtHeatSlope;
		private TD64 rtColdSlope;
  	#endregion
  	
  	#region Constructors
		public ApdTemperatureCompensation()
		{
		  // The defaults put the RT start (35) between the cold end (−20) and the heat end (70).
		  // That makes the cold segment 35 − (−20) = 55 degrees wide and the heat segment 70 − 35
		  // = 35 degrees. Every gain and slope starts at 0.
		  heatEndTemperature = new TD64(70);
		  rtSlopeStartTemperature = new TD64(35);
		  coldEndTemperature = new TD64(-20);
		  heatGainMultiplication = new TD64(0);
		  rtGainMultiplication = new TD64(0);
		  coldGainMultiplication = new TD64(0);
		  rtHeatSlope = new TD64(0);
		  rtColdSlope = new TD64(0);
		}
		/// <summary>
		/// Arguments come in the same order as the serialized layout. They are stored without range
		/// checks, so ColdEnd &lt; RtStart &lt; HeatEnd is not enforced here.
		/// </summary>
		public ApdTemperatureCompensation( 
		    TD64 heatEndTemperature,
		    TD64 rtSlopeStartTemperature,
		    TD64 coldEndTemperature,
		    TD64 heatGainMultiplication,
		    TD64 rtGainMultiplication,
		    TD64 coldGainMultiplication,
		    TD64 rtHeatSlope,
		    TD64 rtColdSlope )
		{
		  this.heatEndTemperature = heatEndTemperature;
		  this.rtSlopeStartTemperature = rtSlopeStartTemperature;
		  this.coldEndTemperature = coldEndTemperature;
		  this.heatGainMultiplication = heatGainMultiplication;
		  this.rtGainMultiplication = rtGainMultiplication;
		  this.coldGainMultiplication = coldGainMultiplication;
		  this.rtHeatSlope = rtHeatSlope;
		  this.rtColdSlope = rtColdSlope;
		}
		#endregion

		#region Public properties

		[Description("End of compensation slope at warmest temerature. Temperature in unit degrees.")]	
		public TD64 HeatEndTemperature
		{
		  get {return heatEndTemperature;}
		  set {heatEndTemperature = value;}
		}
		[Description("Defined work temperature as start of the 2 slopes heading to warm/cold. Unit degrees.")]	
		public TD64 RtSlopeStartTemperature
		{
		  get {return rtSlopeStartTemperature;}
		  set {rtSlopeStartTemperature = value;}
		}
		[Description("End of compensation slope at coldest temerature. Temperature in unit degrees.")]	
		public TD64 ColdEndTemperature
		{
		  get {return coldEndTemperature;}
		  set {coldEndTemperature = value;}
		}
		[Description("Change in multiplication at temperature given at HeatEndTemperature. Unit percent.")]	
		public TD64 HeatGainMultiplication
		{
		  get {return heatGainMultiplication;}
		  set {heatGainMultiplication = value;}
		}
		[Description("Change in multiplication at temperature given at RtSlopeStartTemperature. Unit percent.")]	
		public TD64 RtGainMultiplication
		{
		  get {return rtGainMultiplication;}
		  set {rtGainMultiplication = value;}
		}
		[Description("Change in multiplication at temperature given at ColdEndTemperature. Unit percent.")]	
		public TD64 ColdGainMultiplication
		{
		  get {return coldGainMultiplication;}
		  set {coldGainMultiplication = value;}
		}
		/// <summary>
		/// Worked from the description: with RtHeatSlope at 0.5, moving the potentiometer four
		/// steps changes the gain by 4 × 0.5 = 2 percent. This class only stores the value.
		/// </summary>
		[Description("The slope between RT and heat temperature in the unit percent/Pot-Step.\nHow many percent will the gain change when for one step on the digital potentiometer.")]	
		public TD64 RtHeatSlope
		{
		  get {return rtHeatSlope;}
		  set {rtHeatSlope = value;}
		}
		[Description("The slope between RT and cold temperature in the unit percent/Pot-Step.\nHow many percent will the gain change when for one step on the digital potentiometer.")]	
		public TD64 RtColdSlope
		{
		  get {return rtColdSlope;}
		  set {rtColdSlope = value;}
		}

		public override ushort Variable_Id { get { return VariableId; } }
		public override ushort Category { get { return 1;} }
		public override byte Func_InterfaceId { get { return 21; } }

		#endregion

		#region object vitrual method
    public override int GetHashCode()
    {
      // The constant hash stays valid for Equals, which compares all eight mutable fields.
      return 0;
    }

    public override bool Equals(object obj) 
    { 
      if (obj == null || obj.GetType() != typeof(ApdTemperatureCompensation)) 
      {
    		if (obj == null)
					return false;
				else
					return base.Equals(obj);
      }
      ApdTemperatureCompensation cmp = (ApdTemperatureCompensation)obj;
		  // Fields are checked in declaration order, and the first mismatch returns false without
		  // looking at the rest.
		  if (heatEndTemperature.Equals(cmp.heatEndTemperature) == false)
		    return false;
		  if (rtSlopeStartTemperature.Equals(cmp.rtSlopeStartTemperature) == false)
		    return false;
		  if (coldEndTemperature.Equals(cmp.coldEndTemperature) == false)
		    return false;
		  if (heatGainMultiplication.Equals(cmp.heatGainMultiplication) == false)
		    return false;
		  if (rtGainMultiplication.Equals(cmp.rtGainMultiplication) == false)
		    return false;
		  if (coldGainMultiplication.Equals(cmp.coldGainMultiplication) == false)
		    return false;
		  if (rtHeatSlope.Equals(cmp.rtHeatSlope) == false)
		    return false;
		  if (rtColdSlope.Equals(cmp.rtColdSlope) == false)
		    return false;
		  return true;
    }

    public static bool operator ==(ApdTemperatureCompensation a, ApdTemperatureCompensation b)
    {
			// Object casts keep the null tests from calling this operator recursively. A non-null
			// pair falls through to Equals.
			if ((System.Object)a == null && (System.Object)b == null)
				return true;
			else if ((System.Object)a == null || (System.Object)b == null)
				return false;
			else
				return a.Equals(b);
    }

    public static bool operator !=(ApdTemperatureCompensation a, ApdTemperatureCompensation b)
    {
    	return !(a == b);
    }
    #endregion
    
		public override void ToBinaryStream(BinaryWriter writer)
		{
		  try
		  {
  		  // The write order here defines the wire layout. heatEndTemperature goes first and
  		  // rtColdSlope goes last.
  		  heatEndTemperature.ToBinaryStream(writer);
  		  rtSlopeStartTemperature.ToBinaryStream(writer);
  		  coldEndTemperature.ToBinaryStream(writer);
  		  heatGainMultiplication.ToBinaryStream(writer);
  		  rtGainMultiplication.ToBinaryStream(writer);
  		  coldGainMultiplication.ToBinaryStream(writer);
  		  rtHeatSlope.ToBinaryStream(writer);
  		  rtColdSlope.ToBinaryStream(writer);
		  }
		  catch (Exception) { throw;}
	  }

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
		  try
		  {
        // Each UnPack fills one field in turn. If one throws, the fields before it have already
        // been replaced and the fields after it keep their old values, while Parsed becomes Fail.
        Globals.UnPack(reader, out heatEndTemperature);
        Globals.UnPack(reader, out rtSlopeStartTemperature);
        Globals.UnPack(reader, out coldEndTemperature);
        Globals.UnPack(reader, out heatGainMultiplication);
        Globals.UnPack(reader, out rtGainMultiplication);
        Globals.UnPack(reader, out coldGainMultiplication);
        Globals.UnPack(reader, out rtHeatSlope);
        Globals.UnPack(reader, out rtColdSlope);
        Parsed = ParsedStatus.Success;
		  }
		  catch (Exception) { Parsed = ParsedStatus.Fail; throw;}
		}
	}
}
