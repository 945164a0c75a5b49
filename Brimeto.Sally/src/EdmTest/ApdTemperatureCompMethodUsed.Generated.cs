/*
 * Holds one device variable naming which APD temperature compensation method the firmware uses, as
 * a member of the ApdTemperatureCompMethod enum. It follows the pattern of the table variables
 * beside it. Unlike them, it serializes through the generic enum helpers of CalrivoSerializeRoot,
 * and it reports Category 2 where its neighbours report 1. Equality compares the enum value alone.
 */
using System;
using System.IO;               // Binary reader/writer
using System.ComponentModel;   // Description
using Brimeto.Sally.EdmTest;
using Brimeto.Types;
using Brimeto.Types.Devices; // Serialize functions

namespace Brimeto.Sally.EdmTest
{
  [Description("Set which method FW use for APD temperature compensation. The alternative is choosen with enum ApdTemperatureCompMethod.")]
  [TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	public class ApdTemperatureCompMethodUsed : VariableType
	{
		#region Variable Id
	  public const ushort VariableId = 5412;
	  #endregion
	
		#region Local variables
		private ApdTemperatureCompMethod method;
  	#endregion
  	
  	#region Constructors
		public ApdTemperatureCompMethodUsed()
		{
		  // With no argument, the method defaults to TwoLinearViaPot.
		  method = ApdTemperatureCompMethod.TwoLinearViaPot;
		}
		public ApdTemperatureCompMethodUsed( ApdTemperatureCompMethod method )
		{
		  this.method = method;
		}
		#endregion

		#region Public properties

		[Description("Method used for APD temperature compensation.")]	
		public ApdTemperatureCompMethod Method
		{
		  get {return method;}
		  set {method = value;}
		}

		public override ushort Variable_Id { get { return VariableId; } }
		public override ushort Category { get { return 2;} }
		public override byte Func_InterfaceId { get { return 21; } }

		#endregion

		#region object vitrual method
    public override int GetHashCode()
    {
      // A constant hash keeps every instance consistent with Equals, because the compared method
      // field can change through its setter.
      return 0;
    }

    public override bool Equals(object obj) 
    { 
      if (obj == null || obj.GetType() != typeof(ApdTemperatureCompMethodUsed)) 
      {
    		if (obj == null)
					return false;
				else
					return base.Equals(obj);
      }
      ApdTemperatureCompMethodUsed cmp = (ApdTemperatureCompMethodUsed)obj;
		  // Enum Equals compares the underlying values, so two instances match exactly when they
		  // hold the same enum member.
		  if (method.Equals(cmp.method) == false)
		    return false;
		  return true;
    }

    public static bool operator ==(ApdTemperatureCompMethodUsed a, ApdTemperatureCompMethodUsed b)
    {
			// The casts to object avoid re-entering this operator while testing for null. Two
			// nulls are equal, and one null against an instance is not.
			if ((System.Object)a == null && (System.Object)b == null)
				return true;
			else if ((System.Object)a == null || (System.Object)b == null)
				return false;
			else
				return a.Equals(b);
    }

    public static bool operator !=(ApdTemperatureCompMethodUsed a, ApdTemperatureCompMethodUsed b)
    {
    	return !(a == b);
    }
    #endregion
    
		public override void ToBinaryStream(BinaryWriter writer)
		{
		  try
		  {
        // The enum is written through CalrivoSerializeRoot rather than a field type's own
        // ToBinaryStream. ParseBinaryStream must use the matching ReadEnum.
        CalrivoSerializeRoot.WriteEnum<ApdTemperatureCompMethod>(method, writer);
		  }
		  catch (Exception) { throw;}
	  }

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
		  try
		  {
        // ReadEnum's result is cast to the enum before it is stored. Parsed turns Success only
        // after this assignment; an exception sets Fail and is rethrown.
        method = (ApdTemperatureCompMethod)CalrivoSerializeRoot.ReadEnum<ApdTemperatureCompMethod>(reader);
        Parsed = ParsedStatus.Success;
		  }
		  catch (Exception) { Parsed = ParsedStatus.Fail; throw;}
		}
	}
}
