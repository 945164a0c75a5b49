/*
 * Holds a distance, four TD64 values, five TU32 counters and two TU16 sample arrays from a device
 * as one DeviceValueType with its own type id. ToBinaryStream writes the twelve fields in
 * declaration order and ParseBinaryStream reads them back in that same order, so the two must
 * change together. Both arrays come last in the stream, after every fixed-size value. Equality
 * compares all twelve fields in turn, and Parsed records whether the last parse finished.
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
  public class DistanceCalculationDebugData : DeviceValueType
  {
    public const ushort TypeId = 5391;

    private TD64 distance;
    private TD64 refCg;
    private TD64 targetCg;
    private TD64 refCorrCg;
    private TD64 targetCorrCg;
    private TU32 refUsedSamples;
    private TU32 targetUsedSamples;
    private TU32 refUsedDcOffset;
    private TU32 targetUsedDcOffset;
    private TU32 pulseDiffSamples;
    /// <summary>
    /// The sample arrays are kept as TArray&lt;TU16&gt; so they can be written and unpacked like
    /// the other fields, while the RefSamples and TargetSamples properties expose them as TU16[].
    /// </summary>
    private TArray<TU16> refSamples;
    private TArray<TU16> targetSamples;

    /// <summary>
    /// Each field, including both arrays, gets its own instance because Equals and ToBinaryStream
    /// call methods on every field, so a default-built object can be compared and written.
    /// </summary>
    public DistanceCalculationDebugData()
    {
      distance = new TD64();
      refCg = new TD64();
      targetCg = new TD64();
      refCorrCg = new TD64();
      targetCorrCg = new TD64();
      refUsedSamples = new TU32();
      targetUsedSamples = new TU32();
      refUsedDcOffset = new TU32();
      targetUsedDcOffset = new TU32();
      pulseDiffSamples = new TU32();
      refSamples = new TArray<TU16>();
      targetSamples = new TArray<TU16>();
    }

    /// <summary>
    /// Stores all twelve references as they are, including both arrays, and does not check them; a
    /// null argument leaves that field null.
    /// </summary>
    public DistanceCalculationDebugData(TD64 distance, TD64 refCg, TD64 targetCg, TD64 refCorrCg, TD64 targetCorrCg, TU32 refUsedSamples, TU32 targetUsedSamples, TU32 refUsedDcOffset, TU32 targetUsedDcOffset, TU32 pulseDiffSamples, TArray<TU16> refSamples, TArray<TU16> targetSamples)
    {
      this.distance = distance;
      this.refCg = refCg;
      this.targetCg = targetCg;
      this.refCorrCg = refCorrCg;
      this.targetCorrCg = targetCorrCg;
      this.refUsedSamples = refUsedSamples;
      this.targetUsedSamples = targetUsedSamples;
      this.refUsedDcOffset = refUsedDcOffset;
      this.targetUsedDcOffset = targetUsedDcOffset;
      this.pulseDiffSamples = pulseDiffSamples;
      this.refSamples = refSamples;
      this.targetSamples = targetSamples;
    }

    [Description(null)]
    public TD64 Distance
    {
      get { return distance; }
      set { distance = value; }
    }

    [Description(null)]
    public TD64 RefCg
    {
      get { return refCg; }
      set { refCg = value; }
    }

    [Description(null)]
    public TD64 TargetCg
    {
      get { return targetCg; }
      set { targetCg = value; }
    }

    [Description(null)]
    public TD64 RefCorrCg
    {
      get { return refCorrCg; }
      set { refCorrCg = value; }
    }

    [Description(null)]
    public TD64 TargetCorrCg
    {
      get { return targetCorrCg; }
      set { targetCorrCg = value; }
    }

    [Description(null)]
    public TU32 RefUsedSamples
    {
      get { return refUsedSamples; }
      set { refUsedSamples = value; }
    }

    [Description(null)]
    public TU32 TargetUsedSamples
    {
      get { return targetUsedSamples; }
      set { targetUsedSamples = value; }
    }

    [Description(null)]
    public TU32 RefUsedDcOffset
    {
      get { return refUsedDcOffset; }
      set { refUsedDcOffset = value; }
    }

    [Description(null)]
    public TU32 TargetUsedDcOffset
    {
      get { return targetUsedDcOffset; }
      set { targetUsedDcOffset = value; }
    }

    [Description(null)]
    public TU32 PulseDiffSamples
    {
      get { return pulseDiffSamples; }
      set { pulseDiffSamples = value; }
    }

    [Description(null)]
    public TU16[] RefSamples
    {
      // The getter and setter go through an explicit cast between TArray<TU16> and TU16[], so the
      // property type differs from the stored type. Whether the caller's array and the stored
      // field share elements depends on that cast.
      get { return (TU16[])refSamples; }
      set { refSamples = (TArray<TU16>)value; }
    }

    [Description(null)]
    public TU16[] TargetSamples
    {
      get { return (TU16[])targetSamples; }
      set { targetSamples = (TArray<TU16>)value; }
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

    public override bool Equals(object obj)
    {
      DistanceCalculationDebugData o;

      if (obj == null)
        return false;

      // Fields are compared only when the runtime type is exactly this class, in declaration
      // order, and the first difference returns false; any other type goes to base.Equals.
      if (obj.GetType() == typeof(DistanceCalculationDebugData))
      {
        o = (DistanceCalculationDebugData)obj;

        if (!distance.Equals(o.distance))
          return false;

        if (!refCg.Equals(o.refCg))
          return false;

        if (!targetCg.Equals(o.targetCg))
          return false;

        if (!refCorrCg.Equals(o.refCorrCg))
          return false;

        if (!targetCorrCg.Equals(o.targetCorrCg))
          return false;

        if (!refUsedSamples.Equals(o.refUsedSamples))
          return false;

        if (!targetUsedSamples.Equals(o.targetUsedSamples))
          return false;

        if (!refUsedDcOffset.Equals(o.refUsedDcOffset))
          return false;

        if (!targetUsedDcOffset.Equals(o.targetUsedDcOffset))
          return false;

        if (!pulseDiffSamples.Equals(o.pulseDiffSamples))
          return false;

        // The arrays are compared through TArray's own Equals, so whether matching content or only
        // the same instance counts as equal is decided there.
        if (!refSamples.Equals(o.refSamples))
          return false;

        if (!targetSamples.Equals(o.targetSamples))
          return false;

        return true;
      }

      return base.Equals(obj);
    }

    /// <summary>
    /// Two nulls are equal and a null left side is unequal; otherwise a.Equals(b) decides, and it
    /// returns false when only b is null.
    /// </summary>
    public static bool operator ==(DistanceCalculationDebugData a, DistanceCalculationDebugData b)
    {
      if ((object)a == null && (object)b == null)
        return true;

      if ((object)a == null)
        return false;

      return a.Equals(b);
    }

    public static bool operator !=(DistanceCalculationDebugData a, DistanceCalculationDebugData b)
    {
      return !(a == b);
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        distance.ToBinaryStream(writer);
        refCg.ToBinaryStream(writer);
        targetCg.ToBinaryStream(writer);
        refCorrCg.ToBinaryStream(writer);
        targetCorrCg.ToBinaryStream(writer);
        refUsedSamples.ToBinaryStream(writer);
        targetUsedSamples.ToBinaryStream(writer);
        refUsedDcOffset.ToBinaryStream(writer);
        targetUsedDcOffset.ToBinaryStream(writer);
        pulseDiffSamples.ToBinaryStream(writer);
        // The two arrays are written last, reference samples before target samples, and
        // ParseBinaryStream unpacks them in that position.
        refSamples.ToBinaryStream(writer);
        targetSamples.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Reads the twelve fields in the order ToBinaryStream wrote them. Parsed becomes Ok only after
    /// the last read. If any read throws, Parsed is set to Missing, fields read before the failure
    /// keep their new values, and the exception is passed on.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        Globals.UnPack(reader, out distance);
        Globals.UnPack(reader, out refCg);
        Globals.UnPack(reader, out targetCg);
        Globals.UnPack(reader, out refCorrCg);
        Globals.UnPack(reader, out targetCorrCg);
        Globals.UnPack(reader, out refUsedSamples);
        Globals.UnPack(reader, out targetUsedSamples);
        Globals.UnPack(reader, out refUsedDcOffset);
        Globals.UnPack(reader, out targetUsedDcOffset);
        Globals.UnPack(reader, out pulseDiffSamples);
        Globals.UnPack(reader, out refSamples);
        Globals.UnPack(reader, out targetSamples);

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
