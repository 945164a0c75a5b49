/*
 * Holds one device variable, a table of 16-bit DAC values for APD temperature compensation, and
 * serializes it to and from a binary stream. The constructors or the Table property set the table.
 * ToBinaryStream writes it, and ParseBinaryStream replaces it from a reader and records success or
 * failure in Parsed. Two instances are equal when their tables are equal.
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
	[Description("101 values, one for every degree in the range -25C - 75C, with DAC values for APD temperature compensation.")]
	public class ApdTemperatureCompDacTable : VariableType
	{
		#region Variable Id
	  public const ushort VariableId = 5414;
	  #endregion
	
		#region Local variables
		/// <summary>
		/// The description expects 101 entries, one per degree from −25 to 75 (75 − (−25) + 1 =
		/// 101). Nothing here enforces that length, and the default is an empty array.
		/// </summary>
		private TArray<TU16> table;
  	#endregion
  	
  	#region Constructors
		public ApdTemperatureCompDacTable()
		{
		  table = new TArray<TU16>();
		}
		public ApdTemperatureCompDacTable( 
		    TArray<TU16> table )
		{
		  this.table = table;
		}
		#endregion

		#region Public properties

		[Description("")]	
		public TU16[] Table
		{
		  get {return (TU16[])table;}
		  set {table = (TArray<TU16>)value;}
		}

		public override ushort Variable_Id { get { return VariableId; } }
		public override ushort Category { get { return 1;} }
		public override byte Func_InterfaceId { get { return 21; } }

		#endregion

		#region object vitrual method
    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals(object obj) 
    { 
      // A null argument yields false. An object of any other runtime type, a subclass included, is
      // handed to the base class Equals instead of the table comparison.
      if (obj == null || obj.GetType() != typeof(ApdTemperatureCompDacTable)) 
      {
    		if (obj == null)
					return false;
				else
					return base.Equals(obj);
      }
      ApdTemperatureCompDacTable cmp = (ApdTemperatureCompDacTable)obj;
		  if (table.Equals(cmp.table) == false)
		    return false;
		  return true;
    }

    public static bool operator ==(ApdTemperatureCompDacTable a, ApdTemperatureCompDacTable b)
    {
			if ((System.Object)a == null && (System.Object)b == null)
				return true;
			else if ((System.Object)a == null || (System.Object)b == null)
				return false;
			else
				return a.Equals(b);
    }

    public static bool operator !=(ApdTemperatureCompDacTable a, ApdTemperatureCompDacTable b)
    {
    	return !(a == b);
    }
    #endregion
    
		public override void ToBinaryStream(BinaryWriter writer)
		{
		  try
		  {
  		  table.ToBinaryStream(writer);
		  }
		  catch (Exception) { throw;}
	  }

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
		  try
		  {
        // The out argument's type, TArray<TU16>, selects the UnPack overload. It must stay in step
        // with the element type that ToBinaryStream writes.
        Globals.UnPack(reader, out table);
        Parsed = ParsedStatus.Success;
		  }
		  catch (Exception) { Parsed = ParsedStatus.Fail; throw;}
		}
	}
}
