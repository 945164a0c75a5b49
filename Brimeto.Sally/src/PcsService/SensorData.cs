using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.PcsService
{
  /// <summary>
  /// Mean readings of two horizontal and two vertical sensors, plus the horizontal and vertical
  /// SMSB temperatures. Identified on the wire by type Id 9218.
  /// </summary>
  [Data()]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class SensorData : DeviceValueType
  {
    /// <summary>
    /// The current HELIOS value type Id
    /// </summary>
    public const ushort TypeId = 9218;



    private TU32 horSensor1;
    private TU32 horSensor2;
    private TU32 vertSensor1;
    private TU32 vertSensor2;
    private TD32 smsbTempHor;
    private TD32 smsbTempVert;

    /// <summary>
    /// Default constructor
    /// </summary>
    public SensorData()
    {
			horSensor1 = new TU32();
			horSensor2 = new TU32();
			vertSensor1 = new TU32();
			vertSensor2 = new TU32();
			smsbTempHor = new TD32();
      smsbTempVert = new TD32();
    }

    /// <summary>
    /// Full fields constructor
    /// </summary>
    public SensorData(TU32 horSensor1, TU32 horSensor2, TU32 vertSensor1, TU32 vertSensor2, TD32 smsbTempHor, TD32 smsbTempVert)
    {
      this.horSensor1 = horSensor1;
      this.horSensor2 = horSensor2;
      this.vertSensor1 = vertSensor1;
      this.vertSensor2 = vertSensor2;
      this.smsbTempHor = smsbTempHor;
      this.smsbTempVert = smsbTempVert;
    }
    /// <summary>
    /// Mean value from horizontal sensor 1 [TU32] 
    /// </summary>
    [Description("Mean value from horizontal sensor 1 [TU32]")]
    public TU32 HorSensor1
    {
			get { return horSensor1; }
			set { horSensor1 = value; }
    }
    /// <summary>
    /// Mean value from horizontal sensor 2 [TU32]. 
    /// </summary>
    [Description("Mean value from horizontal sensor 2 [TU32].")]
    public TU32 HorSensor2
    {
			get { return horSensor2; }
			set { horSensor2 = value; }
    }
    /// <summary>
    /// Mean value from vertical sensor 1 [TU32]. 
    /// </summary>
    [Description("Mean value from vertical sensor 1 [TU32].")]
    public TU32 VertSensor1
    {
			get { return vertSensor1; }
			set { vertSensor1 = value; }
    }
    /// <summary>
    /// Mean value from vertical sensor 2 [TU32]. 
    /// </summary>
    [Description("Mean value from vertical sensor 2 [TU32].")]
    public TU32 VertSensor2
    {
			get { return vertSensor2; }
			set { vertSensor2 = value; }
    }
    /// <summary>
    /// Temperature on horizontall SMSB [Celcius].
    /// </summary>
    [Description("Temperature on horizontall SMSB [Celcius].")]
    public TD32 SmsbTempHor
    {
			get { return smsbTempHor; }
			set { smsbTempHor = value; }
    }
    /// <summary>
    /// Temperature on Vertical SMSB [Celcius].
    /// </summary>
    [Description("Temperature on Vertical SMSB [Celcius].")]
    public TD32 SmsbTempVert
    {
			get { return smsbTempVert; }
			set { smsbTempVert = value; }
    }

    /// <summary>
    /// The HELIOS type ID
    /// </summary>
    public override ushort Type_Id
    {
      get { return TypeId; }
    }

    /// <summary>
    /// HashCode for this SensorData instance
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
      // The hash is constant, so instances that Equals treats as equal always share a hash, even
      // though all six fields are settable.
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
        // Instances are equal only when the type is exactly SensorData and all six fields match.
        // Checking stops at the first mismatch.
        if (obj.GetType() == typeof(SensorData))
        {
          SensorData comObj = (SensorData)obj;

          if (!this.horSensor1.Equals(comObj.horSensor1))
            return false;
          if (!this.horSensor2.Equals(comObj.horSensor2))
            return false;
          if (!this.vertSensor1.Equals(comObj.vertSensor1))
            return false;
          if (!this.vertSensor2.Equals(comObj.vertSensor2))
            return false;
          if (!this.smsbTempHor.Equals(comObj.smsbTempHor))
            return false;
          if (!this.smsbTempVert.Equals(comObj.smsbTempVert))
            return false;

          return true;
        }
        else
          return base.Equals(obj);
      }
      return false;
    }

    /// <summary>
    /// The == operator for SensorData type
    /// </summary>
    /// <returns></returns>
    public static bool operator ==(SensorData a, SensorData b)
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
    /// The != operator for SensorData type.
    /// </summary>
    /// <returns></returns>
    public static bool operator !=(SensorData a, SensorData b)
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
        // Wire order is the four TU32 sensor means, horizontal before vertical and sensor 1 before
        // sensor 2, then the two TD32 temperatures, horizontal first. Reordering any line shifts
        // every field after it.
        horSensor1.ToBinaryStream(writer);
        horSensor2.ToBinaryStream(writer);
        vertSensor1.ToBinaryStream(writer);
        vertSensor2.ToBinaryStream(writer);
        smsbTempHor.ToBinaryStream(writer);
        smsbTempVert.ToBinaryStream(writer);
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
				// Reads the same six-field sequence ToBinaryStream writes. Both sides must change
				// together.
				Globals.UnPack(reader, out horSensor1);
				Globals.UnPack(reader, out horSensor2);
				Globals.UnPack(reader, out vertSensor1);
				Globals.UnPack(reader, out vertSensor2);
				Globals.UnPack(reader, out smsbTempHor);
				Globals.UnPack(reader, out smsbTempVert);
				// The status becomes Parsing only after all six fields are read. Any failed read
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
