using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.Pcs
{
  /// <summary>
	/// Determines if the following change notifications shall be simulated. On telling the device to enable the simulation nothing is returned (no ACK), instead BAD_PARAMETERS is returned as error code inside the HELIOS packet.
  /// Note:This variable is just for test purpose.
  /// </summary>
  [Variable()]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  [Description(null)]
	[Obsolete]
  public class Var_SimulatedInterruptOn : VariableType
  {
    /// <summary>
    /// The current HELIOS variable ID
    /// </summary>
    public const ushort VariableId = 773;

    /// <summary>
    /// The current HELIOS category ID for this variabe
    /// </summary>
    public override ushort Category
    {
      // Category 32 and variable Id 773 together address this variable on interface 3.
      get { return 32; }
    }


    /// <summary>
    /// The current HELIOS interface ID
    /// </summary>
    public override byte Func_InterfaceId
    {
      get { return 3; }
    }

    /// <summary>
    /// The current HELIOS Variable id for this variable
    /// </summary>
    public override ushort Variable_Id
    {
      get { return VariableId; }
    }


    private TBool value;


    /// <summary>
    /// Default constructor
    /// </summary>
    public Var_SimulatedInterruptOn()
    {
			// Defaults to false, so a new instance asks for no simulation unless Value is set.
			value = new TBool(false);
    }

    /// <summary>
    /// Full fieldname constructor
    /// </summary>
    public Var_SimulatedInterruptOn(TBool value)
    {
      this.value = value;
    }

    /// <summary>
    /// The Value
    /// </summary>
    [Description(null)]
    public TBool Value
    {
      get { return this.value; }
      set { this.value = value; }
    }

    /// <summary>
    /// HashCode for this Var_SimulatedInterruptOn instance
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
      // The hash is constant, so equal instances always hash alike even though Value can change.
      // Every instance lands in the same hash bucket.
      return 0;
    }

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="obj">The object to compare with the current object. </param>
    /// <returns></returns>
    public override bool Equals(object obj)
    {
      if (obj != null)
      {
        // Value is compared only on an exact type match. Any other type, including a subclass,
        // falls back to base.Equals.
        if (obj.GetType() == typeof(Var_SimulatedInterruptOn))
        {
          Var_SimulatedInterruptOn comObj = (Var_SimulatedInterruptOn)obj;

          if (!this.value.Equals(comObj.value))
            return false;

          return true;
        }
        else
          return base.Equals(obj);
      }
      return false;
    }

    /// <summary>
    /// The == operator for Var_SimulatedInterruptOn type
    /// </summary>
    /// <returns></returns>
    public static bool operator ==(Var_SimulatedInterruptOn a, Var_SimulatedInterruptOn b)
    {
      // Two nulls are equal and a null left side with a non-null right is not. A non-null left
      // side defers to Equals, which returns false for a null right.
      if ((object)a == null && (object)b == null)
        return true;

      if ((object)a == null)
        return false;

      return a.Equals((object)b);
    }

    /// <summary>
    /// The != operator for Var_SimulatedInterruptOn type.
    /// </summary>
    /// <returns></returns>
    public static bool operator !=(Var_SimulatedInterruptOn a, Var_SimulatedInterruptOn b)
    {
      return !(a == b);
    }

    /// <summary>
    /// Pack the Variable from the specified BinaryWriter
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        value.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    /// <summary>
    /// Parse the Request from the specified BinaryReader
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // The status becomes Parsing only after the value is read. A failed read sets Failed and
        // rethrows.
        Globals.UnPack(reader, out value);
        this.Parsed = ParsedStatus.Parsing;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }
}
