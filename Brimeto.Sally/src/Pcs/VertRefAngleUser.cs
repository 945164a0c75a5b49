using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.Pcs
{
	/// <summary>
  /// Adds to vertical output angles [rad/s]. Use by the user to temporary change the reference angle.
	/// </summary>
  [Variable()]
  [TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Adds to vertical output angles [rad/s]. Use by the user to temporary change the reference angle.")]
  public class VertRefAngleUser : VariableType
  {
    /// <summary>
    /// The current HELIOS variable ID
    /// </summary>
    public const ushort VariableId = 804;

    /// <summary>
    /// The current HELIOS category ID for this variabe
    /// </summary>
    public override ushort Category
    {
      // Category 8 is shared with HorRefAngleUser. Only variable Id 804 tells the two apart.
      get { return 8; }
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


    private TD64 value;


    /// <summary>
    /// Default constructor
    /// </summary>
    public VertRefAngleUser()
    {
			// Defaults to 0, which adds nothing to the vertical output angles.
			value = new TD64(0);
    }

    /// <summary>
    /// Full fieldname constructor
    /// </summary>
    public VertRefAngleUser(TD64 value)
    {
      this.value = value;
    }

    /// <summary>
    /// The Value
    /// </summary>
    [Description(null)]
    public TD64 Value
    {
      get { return this.value; }
      set { this.value = value; }
    }

    /// <summary>
    /// HashCode for this VertRefAngleUser instance
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
      // The hash is constant, so equal instances always hash alike even though Value is mutable.
      // All instances fall into one hash bucket.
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
        // Value is compared only when the runtime type is exactly VertRefAngleUser. Otherwise
        // base.Equals decides.
        if (obj.GetType() == typeof(VertRefAngleUser))
        {
          VertRefAngleUser comObj = (VertRefAngleUser)obj;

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
    /// The == operator for VertRefAngleUser type
    /// </summary>
    /// <returns></returns>
    public static bool operator ==(VertRefAngleUser a, VertRefAngleUser b)
    {
      // Two nulls compare equal. A null left side with a non-null right is unequal. Otherwise
      // Equals decides, and it returns false for a null right.
      if ((object)a == null && (object)b == null)
        return true;

      if ((object)a == null)
        return false;

      return a.Equals((object)b);
    }

    /// <summary>
    /// The != operator for VertRefAngleUser type.
    /// </summary>
    /// <returns></returns>
    public static bool operator !=(VertRefAngleUser a, VertRefAngleUser b)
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
        // Parsing is set only after the single TD64 is read. If the read throws, the status is
        // Failed and the exception propagates.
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
