/*
 * Holds four TU32 and three TD64 values from a device as one DeviceValueType that can be written
 * to a binary stream and rebuilt from one. ToBinaryStream writes the fields in declaration order
 * and ParseBinaryStream reads them back in that same order, so the two lists must be changed
 * together. Equality compares every field, and Parsed records whether the last parse finished.
 */
namespace Brimeto.Sally.EdmTest
{
  using System;
  using System.IO;
  using System.ComponentModel;

  using Brimeto.Types;
  using Brimeto.Types.Measurements;
  using Brimeto.Types.Devices;

  [Data]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class AtnDebugData : DeviceValueType
  {
    /// <summary>
    /// Type_Id returns this constant, and the sibling types here use 5391 to 5393, so each type has
    /// its own id.
    /// </summary>
    public const ushort TypeId = 5390;

    private TU32 tableIndex;
    private TU32 distIndex;
    private TD64 distance;
    private TD64 compError1;
    private TD64 compError2;
    private TU32 dac1Value;
    private TU32 dac2Value;

    /// <summary>
    /// Every field gets its own instance because Equals and ToBinaryStream call methods on each
    /// field, so a default-built object can be compared and written.
    /// </summary>
    public AtnDebugData()
    {
      tableIndex = new TU32();
      distIndex = new TU32();
      distance = new TD64();
      compError1 = new TD64();
      compError2 = new TD64();
      dac1Value = new TU32();
      dac2Value = new TU32();
    }

    /// <summary>
    /// Stores the given references as they are, so a null argument leaves that field null until a
    /// setter or ParseBinaryStream replaces it.
    /// </summary>
    public AtnDebugData(TU32 tableIndex, TU32 distIndex, TD64 distance, TD64 compError1, TD64 compError2, TU32 dac1Value, TU32 dac2Value)
    {
      this.tableIndex = tableIndex;
      this.distIndex = distIndex;
      this.distance = distance;
      this.compError1 = compError1;
      this.compError2 = compError2;
      this.dac1Value = dac1Value;
      this.dac2Value = dac2Value;
    }

    [Description(null)]
    public TU32 TableIndex
    {
      get { return tableIndex; }
      set { tableIndex = value; }
    }

    [Description(null)]
    public TU32 DistIndex
    {
      get { return distIndex; }
      set { distIndex = value; }
    }

    [Description(null)]
    public TD64 Distance
    {
      get { return distance; }
      set { distance = value; }
    }

    [Description(null)]
    public TD64 CompError1
    {
      get { return compError1; }
      set { compError1 = value; }
    }

    [Description(null)]
    public TD64 CompError2
    {
      get { return compError2; }
      set { compError2 = value; }
    }

    [Description(null)]
    public TU32 Dac1Value
    {
      get { return dac1Value; }
      set { dac1Value = value; }
    }

    [Description(null)]
    public TU32 Dac2Value
    {
      get { return dac2Value; }
      set { dac2Value = value; }
    }

    public override ushort Type_Id
    {
      get { return TypeId; }
    }

    /// <summary>
    /// Every instance hashes to 0, so equal instances always share a hash code, and hash-based
    /// collections must fall back to Equals for each lookup.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }

    /// <summary>
    /// Fields are compared only when obj's runtime type is exactly AtnDebugData; a derived type or
    /// any other type is passed to base.Equals.
    /// </summary>
    public override bool Equals(object obj)
    {
      AtnDebugData o;

      if (obj == null)
        return false;

      if (obj.GetType() == typeof(AtnDebugData))
      {
        o = (AtnDebugData)obj;

        if (!tableIndex.Equals(o.tableIndex))
          return false;

        if (!distIndex.Equals(o.distIndex))
          return false;

        if (!distance.Equals(o.distance))
          return false;

        if (!compError1.Equals(o.compError1))
          return false;

        if (!compError2.Equals(o.compError2))
          return false;

        if (!dac1Value.Equals(o.dac1Value))
          return false;

        if (!dac2Value.Equals(o.dac2Value))
          return false;

        return true;
      }

      return base.Equals(obj);
    }

    /// <summary>
    /// Two nulls are equal and a null left side is unequal; otherwise a.Equals(b) decides, and it
    /// returns false when only b is null.
    /// </summary>
    public static bool operator ==(AtnDebugData a, AtnDebugData b)
    {
      if ((object)a == null && (object)b == null)
        return true;

      if ((object)a == null)
        return false;

      return a.Equals(b);
    }

    public static bool operator !=(AtnDebugData a, AtnDebugData b)
    {
      return !(a == b);
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        tableIndex.ToBinaryStream(writer);
        distIndex.ToBinaryStream(writer);
        distance.ToBinaryStream(writer);
        compError1.ToBinaryStream(writer);
        compError2.ToBinaryStream(writer);
        dac1Value.ToBinaryStream(writer);
        dac2Value.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Parsed becomes Ok only after all seven reads succeed. If any read throws, Parsed is set to
    /// Missing, fields read before the failure keep their new values, and the exception is passed
    /// on.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        Globals.UnPack(reader, out tableIndex);
        Globals.UnPack(reader, out distIndex);
        Globals.UnPack(reader, out distance);
        Globals.UnPack(reader, out compError1);
        Globals.UnPack(reader, out compError2);
        Globals.UnPack(reader, out dac1Value);
        Globals.UnPack(reader, out dac2Value);

        Parsed = ParsedStatus.Ok;
      }
      catch (Exception)
      {
        Parsed = ParsedStatus.Missing;
        throw;
      }
    }
  }
}
