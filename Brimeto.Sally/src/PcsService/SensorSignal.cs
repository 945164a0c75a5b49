using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.PcsService
{
  /// <summary>
  /// Raw angle and signal magnitude for two sensors. Identified on the wire by type Id 9220.
  /// </summary>
  [Data()]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class SensorSignal : DeviceValueType
  {
    /// <summary>
    /// The current HELIOS value type Id
    /// </summary>
    public const ushort TypeId = 9220;



    private TD64 rawAngleS1;
    private TU16 signalS1;
    private TD64 rawAngleS2;
    private TU16 signalS2;

    /// <summary>
    /// Default constructor
    /// </summary>
    public SensorSignal()
    {
			rawAngleS1 = new TD64();
			signalS1 = new TU16();
			rawAngleS2 = new TD64();
			signalS2 = new TU16();
    }

    /// <summary>
    /// Full fields constructor
    /// </summary>
    public SensorSignal(TD64 rawAngleS1, TU16 signalS1, TD64 rawAngleS2, TU16 signalS2)
    {
      this.rawAngleS1 = rawAngleS1;
      this.signalS1 = signalS1;
      this.rawAngleS2 = rawAngleS2;
      this.signalS2 = signalS2;
    }
    /// <summary>
    /// Raw angle for sensor 1
    /// </summary>
    [Description("Raw angle for sensor 1")]
    public TD64 RawAngleS1
    {
			get { return rawAngleS1; }
			set { rawAngleS1 = value; }
    }
    /// <summary>
    /// Signal for sensor 1. sqr(cos^2 + sin^2)
    /// </summary>
    [Description("Signal for sensor 1. sqr(cos^2 + sin^2)")]
    public TU16 SignalS1
    {
			get { return signalS1; }
			set { signalS1 = value; }
    }
    /// <summary>
    /// Raw angle for sensor 2
    /// </summary>
    [Description("Raw angle for sensor 2")]
    public TD64 RawAngleS2
    {
			get { return rawAngleS2; }
			set { rawAngleS2 = value; }
    }
    /// <summary>
    /// Signal for sensor 2. sqr(cos^2 + sin^2)
    /// </summary>
    [Description("Signal for sensor 1. sqr(cos^2 + sin^2)")]
    public TU16 SignalS2
    {
			get { return signalS2; }
			set { signalS2 = value; }
    }

    /// <summary>
    /// The HELIOS type ID
    /// </summary>
    public override ushort Type_Id
    {
      get { return TypeId; }
    }

    /// <summary>
    /// HashCode for this SensorSignal instance
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
      // The hash is constant, so instances that Equals treats as equal always share a hash, even
      // though the fields are mutable.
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
        // Instances are equal only when the type is exactly SensorSignal and all four fields
        // match. Other types go to base.Equals.
        if (obj.GetType() == typeof(SensorSignal))
        {
          SensorSignal comObj = (SensorSignal)obj;

          if (!this.rawAngleS1.Equals(comObj.rawAngleS1))
            return false;
          if (!this.signalS1.Equals(comObj.signalS1))
            return false;
          if (!this.rawAngleS2.Equals(comObj.rawAngleS2))
            return false;
          if (!this.signalS2.Equals(comObj.signalS2))
            return false;

          return true;
        }
        else
          return base.Equals(obj);
      }
      return false;
    }

    /// <summary>
    /// The == operator for SensorSignal type
    /// </summary>
    /// <returns></returns>
    public static bool operator ==(SensorSignal a, SensorSignal b)
    {
      // Two nulls are equal and a lone null left side is not. Otherwise Equals decides, and it
      // returns false for a null right.
      if ((object)a == null && (object)b == null)
        return true;

      if ((object)a == null)
        return false;

      return a.Equals((object)b);
    }

    /// <summary>
    /// The != operator for SensorSignal type.
    /// </summary>
    /// <returns></returns>
    public static bool operator !=(SensorSignal a, SensorSignal b)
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
        // The layout is grouped per sensor, not per quantity: sensor 1 angle, sensor 1 signal,
        // sensor 2 angle, sensor 2 signal. Keeping all angles together would misread every field.
        rawAngleS1.ToBinaryStream(writer);
        signalS1.ToBinaryStream(writer);
        rawAngleS2.ToBinaryStream(writer);
        signalS2.ToBinaryStream(writer);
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
				// Reads the same interleaved order that ToBinaryStream writes.
				Globals.UnPack(reader, out rawAngleS1);
				Globals.UnPack(reader, out signalS1);
				Globals.UnPack(reader, out rawAngleS2);
				Globals.UnPack(reader, out signalS2);
				// The status becomes Parsing only after all four fields are read. A failed read
				// sets Failed and rethrows.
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
