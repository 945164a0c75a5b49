/*
 * Pairs one SaraStatusBit enum value with a TBool status as a DeviceValueType with type id 5393.
 * The bit is written and read through CalrivoSerializeRoot before the status, in the same order
 * both ways. Equals compares both fields, and Parsed records whether the last parse finished.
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
  public class SaraStatusFlag : DeviceValueType
  {
    public const ushort TypeId = 5393;

    private SaraStatusBit bit;
    private TBool status;

    public SaraStatusFlag()
    {
      // The bit starts at the enum value whose underlying number is 0, whether or not a member is
      // named for it.
      bit = (SaraStatusBit)0;
      status = new TBool();
    }

    public SaraStatusFlag(SaraStatusBit bit, TBool status)
    {
      this.bit = bit;
      this.status = status;
    }

    [Description(null)]
    public SaraStatusBit Bit
    {
      get { return bit; }
      set { bit = value; }
    }

    [Description(null)]
    public TBool Status
    {
      get { return status; }
      set { status = value; }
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
      SaraStatusFlag o;

      if (obj == null)
        return false;

      // Both fields are compared only when obj's runtime type is exactly SaraStatusFlag; any other
      // type goes to base.Equals.
      if (obj.GetType() == typeof(SaraStatusFlag))
      {
        o = (SaraStatusFlag)obj;

        if (!bit.Equals(o.bit))
          return false;

        if (!status.Equals(o.status))
          return false;

        return true;
      }

      return base.Equals(obj);
    }

    public static bool operator ==(SaraStatusFlag a, SaraStatusFlag b)
    {
      if ((object)a == null && (object)b == null)
        return true;

      if ((object)a == null)
        return false;

      return a.Equals(b);
    }

    public static bool operator !=(SaraStatusFlag a, SaraStatusFlag b)
    {
      return !(a == b);
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The bit goes first because ParseBinaryStream reads the enum before the status.
        CalrivoSerializeRoot.WriteEnum<SaraStatusBit>(bit, writer);
        status.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        this.bit = (SaraStatusBit)CalrivoSerializeRoot.ReadEnum<SaraStatusBit>(reader);
        Globals.UnPack(reader, out status);

        Parsed = ParsedStatus.Ok;
      }
      catch (Exception)
      {
        // Parsed is set to Missing and the exception is passed on if either read throws; a bit
        // read before the failure keeps its new value.
        Parsed = ParsedStatus.Missing;
        throw;
      }
    }
  }
}
