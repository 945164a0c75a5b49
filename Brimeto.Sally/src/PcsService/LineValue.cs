using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.PcsService
{
  /// <summary>
  /// Data value that pairs a line number with a TD64 value. It is identified on the wire by type Id
  /// 9217.
  /// </summary>
  [Data()]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class LineValue : DeviceValueType
  {
    /// <summary>
    /// The current HELIOS value type Id
    /// </summary>
    public const ushort TypeId = 9217;



    private TU16 line;
    private TD64 value;

    /// <summary>
    /// Default constructor
    /// </summary>
    public LineValue()
    {
			line = new TU16();
			value = new TD64();
    }

    /// <summary>
    /// Full fields constructor
    /// </summary>
    public LineValue(TU16 line, TD64 value)
    {
      this.line = line;
      this.value = value;
    }
    /// <summary>
    /// Line number
    /// </summary>
    [Description("Line number")]
    public TU16 Line
    {
			get { return line; }
			set { line = value; }
    }
    [Description(null)]
    public TD64 Value
    {
			get { return this.value; }
			set { this.value = value; }
    }

    /// <summary>
    /// The HELIOS type ID
    /// </summary>
    public override ushort Type_Id
    {
      get { return TypeId; }
    }

    /// <summary>
    /// HashCode for this LineValue instance
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
      // The hash is constant, so instances that Equals treats as equal always share a hash, even
      // after their fields change.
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
        // Instances are equal only when the runtime type is exactly LineValue and both Line and
        // Value match. Other types go to base.Equals.
        if (obj.GetType() == typeof(LineValue))
        {
          LineValue comObj = (LineValue)obj;

          if (!this.line.Equals(comObj.line))
            return false;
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
    /// The == operator for LineValue type
    /// </summary>
    /// <returns></returns>
    public static bool operator ==(LineValue a, LineValue b)
    {
      // Two nulls are equal and a lone null left side is not. Otherwise Equals decides, and it
      // rejects a null right.
      if ((object)a == null && (object)b == null)
        return true;

      if ((object)a == null)
        return false;

      return a.Equals((object)b);
    }

    /// <summary>
    /// The != operator for LineValue type.
    /// </summary>
    /// <returns></returns>
    public static bool operator !=(LineValue a, LineValue b)
    {
      return !(a == b);
    }


    /// <summary>
    /// Pack value the specified BinaryWriter
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The wire layout is line first, then value. ParseBinaryStream must read in the same
        // order.
        line.ToBinaryStream(writer);
        value.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Parse data from the specified BinaryReader
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
				Globals.UnPack(reader, out line);
				Globals.UnPack(reader, out value);
				// The status is set only after both fields are read. A partial read leaves Failed
				// and rethrows.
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
