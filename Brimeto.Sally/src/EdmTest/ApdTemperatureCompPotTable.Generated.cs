/*
 * Holds one device variable, a table of 8-bit pot values for APD temperature compensation, and
 * carries it to and from a binary stream. ToBinaryStream writes the table through TArray's own
 * serializer. ParseBinaryStream replaces it with an UnPack overload chosen by the field type and
 * sets Parsed. Instances compare equal when their tables are equal.
 */
using System;
using System.IO;               // Binary reader/writer
using System.ComponentModel;   // Description
using Brimeto.Sally.EdmTest;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
  [Description("101 values, one for every degree in the range -25C - 75C, with pot values for APD temperature compensation.")]
  [TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	public class ApdTemperatureCompPotTable : VariableType
	{
		#region Variable Id
	  public const ushort VariableId = 5413;
	  #endregion
	
		#region Local variables
		/// <summary>
		/// Each entry is a TU8. The description expects 101 of them, one per degree from −25 to 75,
		/// but no length is enforced, and the default is empty.
		/// </summary>
		private TArray<TU8> table;
  	#endregion
  	
  	#region Constructors
		public ApdTemperatureCompPotTable()
		{
		  table = new TArray<TU8>();
		}
		public ApdTemperatureCompPotTable( 
		    TArray<TU8> table )
		{
		  this.table = table;
		}
		#endregion

		#region Public properties

		[Description("")]	
		public TU8[] Table
		{
		  // The getter and setter rely on explicit conversions between TArray<TU8> and TU8[] that
		  // TArray supplies.
		  get {return (TU8[])table;}
		  set {table = (TArray<TU8>)value;}
		}

		public override ushort Variable_Id { get { return VariableId; } }
		public override ushort Category { get { return 1;} }
		public override byte Func_InterfaceId { get { return 21; } }

		#endregion

		#region object vitrual method
    public override int GetHashCode()
    {
      // The constant hash cannot disagree with Equals, whose result depends on the replaceable
      // table.
      return 0;
    }

    public override bool Equals(object obj) 
    { 
      if (obj == null || obj.GetType() != typeof(ApdTemperatureCompPotTable)) 
      {
    		if (obj == null)
					return false;
				else
					return base.Equals(obj);
      }
      ApdTemperatureCompPotTable cmp = (ApdTemperatureCompPotTable)obj;
		  if (table.Equals(cmp.table) == false)
		    return false;
		  return true;
    }

    public static bool operator ==(ApdTemperatureCompPotTable a, ApdTemperatureCompPotTable b)
    {
			if ((System.Object)a == null && (System.Object)b == null)
				return true;
			else if ((System.Object)a == null || (System.Object)b == null)
				return false;
			else
				return a.Equals(b);
    }

    public static bool operator !=(ApdTemperatureCompPotTable a, ApdTemperatureCompPotTable b)
    {
    	return !(a == b);
    }
    #endregion
    
		public override void ToBinaryStream(BinaryWriter writer)
		{
		  try
		  {
  		  // Changing the element type of the table changes both what is written here and which
  		  // UnPack overload ParseBinaryStream picks. The two must stay in step.
  		  table.ToBinaryStream(writer);
		  }
		  catch (Exception) { throw;}
	  }

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
		  try
		  {
        Globals.UnPack(reader, out table);
        Parsed = ParsedStatus.Success;
		  }
		  catch (Exception) { Parsed = ParsedStatus.Fail; throw;}
		}
	}
}
