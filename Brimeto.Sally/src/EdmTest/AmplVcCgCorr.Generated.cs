/*
 * Holds one device variable, a table of double-precision CG correction values, and moves it
 * between memory and a binary stream. The table is set through a constructor or the CgCorr
 * property. ToBinaryStream writes it, and ParseBinaryStream reads it back in the same layout and
 * records the outcome in Parsed. Equality compares the table alone.
 */
using System;
using System.IO;               // Binary reader/writer
using System.ComponentModel;   // Description
using Brimeto.Sally.EdmTest;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
  [Description("A table with CG correction values added to calculated CG. The correction is added to both reference and target pulse.\nFW calculates an index to retrive values from the table depending on the table length and amplitude on pulse.\nThe pulse amplitude used is after DC is removed and the calculation for pulse peak is done. FW assumes max pules peak value is 1050.\nIf the table length is 0, no correction is done.")]
  [TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	public class AmplVcCgCorr : VariableType
	{
		#region Variable Id
	  public const ushort VariableId = 5415;
	  #endregion
	
		#region Local variables
		/// <summary>
		/// The default constructor leaves this empty, and no length is checked here. By the class
		/// description, a length of 0 means the firmware applies no correction.
		/// </summary>
		private TArray<TD64> cgCorr;
  	#endregion
  	
  	#region Constructors
		public AmplVcCgCorr()
		{
		  cgCorr = new TArray<TD64>();
		}
		public AmplVcCgCorr( 
		    TArray<TD64> cgCorr )
		{
		  this.cgCorr = cgCorr;
		}
		#endregion

		#region Public properties

		[Description("")]	
		public TD64[] CgCorr
		{
		  // Both accessors go through explicit conversions between TArray<TD64> and TD64[], which
		  // TArray supplies.
		  get {return (TD64[])cgCorr;}
		  set {cgCorr = (TArray<TD64>)value;}
		}

		public override ushort Variable_Id { get { return VariableId; } }
		public override ushort Category { get { return 1;} }
		public override byte Func_InterfaceId { get { return 21; } }

		#endregion

		#region object vitrual method
    public override int GetHashCode()
    {
      // A constant hash stays consistent with Equals no matter what the table holds, since Equals
      // compares contents that the setter can replace.
      return 0;
    }

    public override bool Equals(object obj) 
    { 
      if (obj == null || obj.GetType() != typeof(AmplVcCgCorr)) 
      {
    		if (obj == null)
					return false;
				else
					return base.Equals(obj);
      }
      AmplVcCgCorr cmp = (AmplVcCgCorr)obj;
		  if (cgCorr.Equals(cmp.cgCorr) == false)
		    return false;
		  return true;
    }

    public static bool operator ==(AmplVcCgCorr a, AmplVcCgCorr b)
    {
			// The casts to object compare references. Writing == on the class type here would call
			// this operator again and recurse.
			if ((System.Object)a == null && (System.Object)b == null)
				return true;
			else if ((System.Object)a == null || (System.Object)b == null)
				return false;
			else
				return a.Equals(b);
    }

    public static bool operator !=(AmplVcCgCorr a, AmplVcCgCorr b)
    {
    	return !(a == b);
    }
    #endregion
    
		public override void ToBinaryStream(BinaryWriter writer)
		{
		  try
		  {
  		  cgCorr.ToBinaryStream(writer);
		  }
		  catch (Exception) { throw;}
	  }

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
		  try
		  {
        // Parsed becomes Success only after UnPack returns. On an exception it becomes Fail and
        // the exception is rethrown to the caller.
        Globals.UnPack(reader, out cgCorr);
        Parsed = ParsedStatus.Success;
		  }
		  catch (Exception) { Parsed = ParsedStatus.Fail; throw;}
		}
	}
}
