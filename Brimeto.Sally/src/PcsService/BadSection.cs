using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;
using Brimeto.Sally.AngleTest;

namespace Brimeto.Sally.PcsService
{
  /// <summary>
  /// Holds the last detected section and a SensorRow. Identified on the wire by type Id 9219.
  /// </summary>
  [Data()]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class BadSection : DeviceValueType
  {
    /// <summary>
    /// The current HELIOS value type Id
    /// </summary>
    public const ushort TypeId = 9219;



    private TU16 lastDetectedSection;
    private SensorRow line;

    /// <summary>
    /// Default constructor
    /// </summary>
    public BadSection()
    {
			// 65535 is 0xFFFF, the value that LastDetectedSection's description gives for no
			// section found. A new instance therefore reports none.
			lastDetectedSection = new TU16(65535);
			line = new SensorRow();
    }

    /// <summary>
    /// Full fields constructor
    /// </summary>
    public BadSection(TU16 lastDetectedSection, SensorRow line)
    {
      this.lastDetectedSection = lastDetectedSection;
      this.line = line;
    }
    /// <summary>
    /// The last found section. If value = 0xFFFF, no section i found.
    /// </summary>
    [Description("The last found section. If value = 0xFFFF, no section i found.")]
    public TU16 LastDetectedSection
    {
			get { return lastDetectedSection; }
			set { lastDetectedSection = value; }
    }
    /// <summary>
    /// A defect coarse row.
    /// </summary>
    [Description("A defect coarse row.")]
    public SensorRow Line
    {
			get { return line; }
			set { line = value; }
    }

    /// <summary>
    /// The HELIOS type ID
    /// </summary>
    public override ushort Type_Id
    {
      get { return TypeId; }
    }

    /// <summary>
    /// HashCode for this BadSection instance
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
        if (obj.GetType() == typeof(BadSection))
        {
          BadSection comObj = (BadSection)obj;

          // Equality requires the exact type BadSection, an equal section number and an equal
          // Line. A null Line field would throw a NullReferenceException at the second check.
          if (!this.lastDetectedSection.Equals(comObj.lastDetectedSection))
            return false;
          if (!this.line.Equals(comObj.line))
            return false;

          return true;
        }
        else
          return base.Equals(obj);
      }
      return false;
    }

    /// <summary>
    /// The == operator for BadSection type
    /// </summary>
    /// <returns></returns>
    public static bool operator ==(BadSection a, BadSection b)
    {
      // Two nulls are equal and a lone null left side is not. Otherwise Equals decides.
      if ((object)a == null && (object)b == null)
        return true;

      if ((object)a == null)
        return false;

      return a.Equals((object)b);
    }

    /// <summary>
    /// The != operator for BadSection type.
    /// </summary>
    /// <returns></returns>
    public static bool operator !=(BadSection a, BadSection b)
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
        // The section number is written before the row. ParseBinaryStream reads them in the same
        // order.
        lastDetectedSection.ToBinaryStream(writer);
        line.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out lastDetectedSection);
				Globals.UnPack(reader, out line);
				// The status is set only after both the section number and the row are read. A
				// failed read sets Failed and rethrows.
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
