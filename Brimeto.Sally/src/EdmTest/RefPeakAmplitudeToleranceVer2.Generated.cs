/*
 * Holds one device variable with two doubles, lowPowerPerCent and highPowerPerCent. It moves them
 * to and from a binary stream and compares instances field by field. Neither field nor the class
 * carries a description, so only storage order, defaults and equality are defined here.
 */
using System;
using System.IO;               // Binary reader/writer
using System.ComponentModel;   // Description
using Brimeto.Sally.EdmTest;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
  [Description("")]
  [TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	public class RefPeakAmplitudeToleranceVer2 : VariableType
	{
		#region Variable Id
	  public const ushort VariableId = 5410;
	  #endregion
	
		#region Local variables
		/// <summary>
		/// Declaration order matches the serialized order: lowPowerPerCent first, then
		/// highPowerPerCent.
		/// </summary>
		private TD64 lowPowerPerCent;
		private TD64 highPowerPerCent;
  	#endregion
  	
  	#region Constructors
		public RefPeakAmplitudeToleranceVer2()
		{
		  // Both defaults come from TD64's parameterless constructor.
		  lowPowerPerCent = new TD64();
		  highPowerPerCent = new TD64();
		}
		public RefPeakAmplitudeToleranceVer2( 
		    TD64 lowPowerPerCent,
		    TD64 highPowerPerCent )
		{
		  this.lowPowerPerCent = lowPowerPerCent;
		  this.highPowerPerCent = highPowerPerCent;
		}
		#endregion

		#region Public properties

		[Description("")]	
		public TD64 LowPowerPerCent
		{
		  get {return lowPowerPerCent;}
		  set {lowPowerPerCent = value;}
		}
		[Description("")]	
		public TD64 HighPowerPerCent
		{
		  get {return highPowerPerCent;}
		  set {highPowerPerCent = value;}
		}

		public override ushort Variable_Id { get { return VariableId; } }
		public override ushort Category { get { return 1;} }
		public override byte Func_InterfaceId { get { return 21; } }

		#endregion

		#region object vitrual method
    public override int GetHashCode()
    {
      // Returning a constant keeps hashing consistent with Equals, which depends on the two
      // mutable fields.
      return 0;
    }

    public override bool Equals(object obj) 
    { 
      if (obj == null || obj.GetType() != typeof(RefPeakAmplitudeToleranceVer2)) 
      {
    		if (obj == null)
					return false;
				else
					return base.Equals(obj);
      }
      RefPeakAmplitudeToleranceVer2 cmp = (RefPeakAmplitudeToleranceVer2)obj;
		  // The low field is compared first. A mismatch there returns false without checking the
		  // high field.
		  if (lowPowerPerCent.Equals(cmp.lowPowerPerCent) == false)
		    return false;
		  if (highPowerPerCent.Equals(cmp.highPowerPerCent) == false)
		    return false;
		  return true;
    }

    public static bool operator ==(RefPeakAmplitudeToleranceVer2 a, RefPeakAmplitudeToleranceVer2 b)
    {
			// Object casts turn these into reference checks, so null tests do not recurse into
			// this operator.
			if ((System.Object)a == null && (System.Object)b == null)
				return true;
			else if ((System.Object)a == null || (System.Object)b == null)
				return false;
			else
				return a.Equals(b);
    }

    public static bool operator !=(RefPeakAmplitudeToleranceVer2 a, RefPeakAmplitudeToleranceVer2 b)
    {
    	return !(a == b);
    }
    #endregion
    
		public override void ToBinaryStream(BinaryWriter writer)
		{
		  try
		  {
  		  // ParseBinaryStream reads the two values back in exactly this order.
  		  lowPowerPerCent.ToBinaryStream(writer);
  		  highPowerPerCent.ToBinaryStream(writer);
		  }
		  catch (Exception) { throw;}
	  }

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
		  try
		  {
        // Parsed becomes Success only after both values are read. Any exception sets Fail and is
        // rethrown.
        Globals.UnPack(reader, out lowPowerPerCent);
        Globals.UnPack(reader, out highPowerPerCent);
        Parsed = ParsedStatus.Success;
		  }
		  catch (Exception) { Parsed = ParsedStatus.Fail; throw;}
		}
	}
}
