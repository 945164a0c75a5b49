/*
 * Holds a one-wire device identifier as two 32-bit halves. It derives from DeviceValueType rather
 * than VariableType, so it reports a Type_Id instead of a variable id, category and interface id.
 * ToBinaryStream writes the low half and then the high half, and ParseBinaryStream reads them back
 * in that order. Equality needs both halves to match.
 */
using System;
using System.IO;               // Binary reader/writer
using System.ComponentModel;   // Description
using Brimeto.Sally.GenericDevice;
using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Sally.GenericDevice
{
  [Data]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class OneWireAddress : DeviceValueType
  {
    #region Data Type Id
    public const UInt16 TypeId = 10753;
    #endregion

    #region Local variables
		/// <summary>
		/// By the property descriptions, the full 64-bit id is high × 2^32 + low. For example, high
		/// 0x00000001 and low 0x00000002 give 0x0000000100000002.
		/// </summary>
		private TU32 low;
		private TU32 high;
  	#endregion

    #region Constructors
    public OneWireAddress()
    {
      low = new TU32();
      high = new TU32();
    }

    public OneWireAddress(
		  TU32 low,
		  TU32 high)
    {
      this.low = low;
      this.high = high;
    }
    #endregion

		#region Public properties
		[Description("The low 32 bits of a onewire id.")]
		public TU32 Low {
		  get {return low;}
		  set {low = value;}
		}
		[Description("The high 32 bits of a onewire id.")]
		public TU32 High {
		  get {return high;}
		  set {high = value;}
		}

		public override UInt16 Type_Id { get { return TypeId; } }
		#endregion

		#region object vitrual method
    public override int GetHashCode()
    {
      // The constant hash matches Equals for any pair of halves, because both halves can be
      // changed through their setters.
      return 0;
    }

    public override bool Equals(object obj)
    {
      // The nesting differs from the variable classes but gives the same results. Null yields
      // false, another runtime type goes to the base Equals, and this type compares both halves.
      if (obj != null)
      {
        if (obj.GetType() == typeof(OneWireAddress))
        {
          OneWireAddress p = (OneWireAddress)obj;
		      if (low.Equals(p.low) == false)
		        return false;
		      if (high.Equals(p.high) == false)
		        return false;
          return true;
        }
        else
          return base.Equals(obj);
      }
      else
        return false;
    }

		public static bool operator ==(OneWireAddress a, OneWireAddress b)
		{
		  // Casting to object avoids calling this operator from inside itself while testing for
		  // null.
		  if ((System.Object)a == null && (System.Object)b == null)
		    return true;
		  else if ((System.Object)a == null || (System.Object)b == null)
		    return false;
		  else
			  return a.Equals(b);
		}

		public static bool operator !=(OneWireAddress a, OneWireAddress b)
		{
			return !(a == b);
		}
		#endregion
		
		#region Method declarations
		public override void ToBinaryStream(BinaryWriter writer)
		{
		  try
		  {
  		  // The low half precedes the high half on the stream, and the parse below must keep that
  		  // order.
  		  low.ToBinaryStream(writer);
  		  high.ToBinaryStream(writer);
		  }
		  catch (Exception) { throw;}
	  }

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
		  try
		  {
        // If the first UnPack throws, high is not read and Parsed becomes Fail before the
        // exception is rethrown.
        Globals.UnPack(reader, out low);
        Globals.UnPack(reader, out high);
        Parsed = ParsedStatus.Success;
		  }
		  catch (Exception) { Parsed = ParsedStatus.Fail; throw;}
		}
		#endregion
		
	}
}
