/*
 * Pairs one value of the FwCalculatedCompensations enum with a TBool status as a DeviceValueType
 * with type id 5392. The enum is written and read through CalrivoSerializeRoot, and the status
 * through its own stream methods, in the same order both ways. Equals compares both fields, and
 * Parsed records whether the last parse finished.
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
  public class FwCalculationSwitch: DeviceValueType
  {
    public const ushort TypeId = 5392;

    private EdmTest.FwCalculatedCompensations calcSwitch;
    private TBool status;

    public FwCalculationSwitch()
    {
      // The enum starts at the value whose underlying number is 0, whether or not a member is
      // named for it.
      calcSwitch = (EdmTest.FwCalculatedCompensations)0;
      status = new TBool();
    }

    public FwCalculationSwitch(EdmTest.FwCalculatedCompensations calcSwitch, TBool status)
    {
      this.calcSwitch = calcSwitch;
      this.status = status;
    }

    [Description(null)]
    public EdmTest.FwCalculatedCompensations CalcSwitch
    {
      get { return calcSwitch; }
      set { calcSwitch = value; }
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
      FwCalculationSwitch o;

      if (obj == null)
        return false;

      if (obj.GetType() == typeof(FwCalculationSwitch))
      {
        o = (FwCalculationSwitch)obj;

        // Both fields must match: for example, the same enum value with a different status gives
        // false.
        if (!calcSwitch.Equals(o.calcSwitch))
          return false;

        if (!status.Equals(o.status))
          return false;

        return true;
      }

      return base.Equals(obj);
    }

    public static bool operator ==(FwCalculationSwitch a, FwCalculationSwitch b)
    {
      if ((object)a == null && (object)b == null)
        return true;

      if ((object)a == null)
        return false;

      return a.Equals(b);
    }

    public static bool operator !=(FwCalculationSwitch a, FwCalculationSwitch b)
    {
      return !(a == b);
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The enum is written through CalrivoSerializeRoot and must come first, because
        // ParseBinaryStream reads it first.
        CalrivoSerializeRoot.WriteEnum <EdmTest.FwCalculatedCompensations>(calcSwitch, writer);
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
        // The value returned by ReadEnum is cast to the enum type. The status is read only after
        // the enum, matching the order ToBinaryStream writes them.
        this.calcSwitch = (EdmTest.FwCalculatedCompensations)CalrivoSerializeRoot.ReadEnum<EdmTest.FwCalculatedCompensations>(reader);
        Globals.UnPack(reader, out status);

        Parsed = ParsedStatus.Ok;
      }
      catch (Exception)
      {
        // Parsed becomes Missing if either read throws, even when the enum was already read, and
        // the exception is then passed on.
        Parsed = ParsedStatus.Missing;
        throw;
      }
    }
  }
}
