/*
 * Holds one device variable with three doubles: a distance switch point and two peak-amplitude
 * limits for DR mode. By the descriptions, the short-distance limit applies up to the switch point
 * and the long-distance limit beyond it. The class only stores the numbers. It writes them to a
 * binary stream, reads them back in the same order and compares them field by field.
 */
using System;
using System.IO;               // Binary reader/writer
using System.ComponentModel;   // Description
using Brimeto.Sally.EdmTest;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
  [Description("Sets limit for weakest valid target peak amplitude in DR mode.")]
  [TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	public class LowSignalLimitDr : VariableType
	{
		#region Variable Id
	  public const ushort VariableId = 5409;
	  #endregion
	
		#region Local variables
		private TD64 distanceSwitchPoint;
		private TD64 shortDistLimit;
		private TD64 longDistLimit;
  	#endregion
  	
  	#region Constructors
		public LowSignalLimitDr()
		{
		  // Defaults come from TD64's parameterless constructor, so their values are whatever that
		  // constructor gives.
		  distanceSwitchPoint = new TD64();
		  shortDistLimit = new TD64();
		  longDistLimit = new TD64();
		}
		public LowSignalLimitDr( 
		    TD64 distanceSwitchPoint,
		    TD64 shortDistLimit,
		    TD64 longDistLimit )
		{
		  // No relation between the two limits or the switch point is checked. Any combination is
		  // stored as given.
		  this.distanceSwitchPoint = distanceSwitchPoint;
		  this.shortDistLimit = shortDistLimit;
		  this.longDistLimit = longDistLimit;
		}
		#endregion

		#region Public properties

		/// <summary>
		/// Example from the descriptions: with a switch point of 100, a target at 80 is held to
		/// ShortDistLimit and one at 150 to LongDistLimit.
		/// </summary>
		[Description("Distance there DR low amplitude limit is switched from ShortDistLimit to LongDistLimit")]	
		public TD64 DistanceSwitchPoint
		{
		  get {return distanceSwitchPoint;}
		  set {distanceSwitchPoint = value;}
		}
		[Description("Low signal limit, pulse peak value, for distances up DistanceSwitchPoint.")]	
		public TD64 ShortDistLimit
		{
		  get {return shortDistLimit;}
		  set {shortDistLimit = value;}
		}
		[Description("Low signal limit, pulse peak value, for distances beyond DistanceSwitchPoint.")]	
		public TD64 LongDistLimit
		{
		  get {return longDistLimit;}
		  set {longDistLimit = value;}
		}

		public override ushort Variable_Id { get { return VariableId; } }
		public override ushort Category { get { return 1;} }
		public override byte Func_InterfaceId { get { return 21; } }

		#endregion

		#region object vitrual method
    public override int GetHashCode()
    {
      // A constant hash is always consistent with the field comparison in Equals, even after
      // setters change the limits.
      return 0;
    }

    public override bool Equals(object obj) 
    { 
      if (obj == null || obj.GetType() != typeof(LowSignalLimitDr)) 
      {
    		if (obj == null)
					return false;
				else
					return base.Equals(obj);
      }
      LowSignalLimitDr cmp = (LowSignalLimitDr)obj;
		  // Fields are compared in layout order, and the first mismatch returns false.
		  if (distanceSwitchPoint.Equals(cmp.distanceSwitchPoint) == false)
		    return false;
		  if (shortDistLimit.Equals(cmp.shortDistLimit) == false)
		    return false;
		  if (longDistLimit.Equals(cmp.longDistLimit) == false)
		    return false;
		  return true;
    }

    public static bool operator ==(LowSignalLimitDr a, LowSignalLimitDr b)
    {
			// The casts to object make these reference tests, so the operator does not call itself
			// while checking for null.
			if ((System.Object)a == null && (System.Object)b == null)
				return true;
			else if ((System.Object)a == null || (System.Object)b == null)
				return false;
			else
				return a.Equals(b);
    }

    public static bool operator !=(LowSignalLimitDr a, LowSignalLimitDr b)
    {
    	return !(a == b);
    }
    #endregion
    
		public override void ToBinaryStream(BinaryWriter writer)
		{
		  try
		  {
  		  // The write order, switch point first and then short and long limits, is the layout that
  		  // ParseBinaryStream expects.
  		  distanceSwitchPoint.ToBinaryStream(writer);
  		  shortDistLimit.ToBinaryStream(writer);
  		  longDistLimit.ToBinaryStream(writer);
		  }
		  catch (Exception) { throw;}
	  }

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
		  try
		  {
        // The reads mirror the write order. Swapping any two lines would silently exchange values
        // between fields.
        Globals.UnPack(reader, out distanceSwitchPoint);
        Globals.UnPack(reader, out shortDistLimit);
        Globals.UnPack(reader, out longDistLimit);
        Parsed = ParsedStatus.Success;
		  }
		  catch (Exception) { Parsed = ParsedStatus.Fail; throw;}
		}
	}
}
