/*
 * Holds one sample as a time value paired with a sample value, and converts it to and from a
 * binary stream. ToBinaryStream writes time then value, and ParseBinaryStream reads them back in
 * that same order, so the two methods must change together.
 */
namespace Brimeto.Sally.EdmTest
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  [Data()]
  public class FineSample : DeviceValueType
  {
    /// <summary>
    /// The new modifier hides the base constant, and Type_Id returns this one, so code that holds
    /// only the base type still gets this class's id.
    /// </summary>
    public new const ushort TypeId = 5395;

    public FineSample()
    {
      time = new TU32();
      value = new TD64();
    }

    public FineSample(TU32 time, TD64 value)
    {
      this.time = time;
      this.value = value;
    }

    TU32 time;
    [Description("Time from laser trigger to this sample in unit ps.")]
    public TU32 Time
    {
      get { return time; }
      set { time = value; }
    }

    TD64 value;
    [Description("Average sample value for this position.")]
    public TD64 Value
    {
      get { return this.value; }
      set { this.value = value; }
    }

    public override ushort Type_Id
    {
      get { return TypeId; }
    }

    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      // Only an exact FineSample is compared field by field; a subclass or any other type falls
      // through to base.Equals.
      if (obj.GetType() == typeof(FineSample))
      {
        var item = ((FineSample)obj);
        if (!time.Equals(item.time))
          return false;
        if (!value.Equals(item.value))
          return false;
        return true;
      }
      else
        return base.Equals(obj);
    }

    public static bool operator ==(FineSample a, FineSample b)
    {
      // Two nulls give true, a null left side gives false, and otherwise the result is
      // a.Equals(b), which returns false for a null b.
      if ((object)a != null || (object)b != null)
      {
        if ((object)a == null)
          return false;
        else
          return a.Equals(b);
      }
      else
        return true;
    }

    public static bool operator !=(FineSample a, FineSample b)
    {
      return !(a == b);
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        time.ToBinaryStream(writer);
        value.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        Globals.UnPack(reader, out time);
        Globals.UnPack(reader, out value);
        Parsed = ParsedStatus.ParsedOk;
      }
      catch (Exception)
      {
        // Fields unpacked before the failure keep their newly read values; only Parsed marks the
        // instance as unreliable.
        Parsed = ParsedStatus.ParseError;
        throw;
      }
    }
  }
}
