/*
 * Carries a fixed set of status values (registers, temperatures, flags and two parallel groups of
 * DAC settings) and converts them to and from a binary stream. ToBinaryStream writes every field
 * in one fixed sequence, and ParseBinaryStream reads them back in exactly that sequence, so field
 * order is the wire format and both methods must be edited together. Enum fields go through
 * CalrivoSerializeRoot.WriteEnum and ReadEnum, while every other field uses its own ToBinaryStream
 * and Globals.UnPack. Equality compares every field, and the == and != operators route through
 * Equals.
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
  public class SaraFpgaStatusVer2 : DeviceValueType
  {
    /// <summary>
    /// The new modifier hides the base constant, and Type_Id returns this value, so callers holding
    /// a DeviceValueType still see this class's id.
    /// </summary>
    public new const ushort TypeId = 5400;

    /// <summary>
    /// Gives every field a fresh wrapper and the two enum kinds explicit starting values, so a new
    /// instance has no null field before it is serialized or compared.
    /// </summary>
    public SaraFpgaStatusVer2()
    {
      spiLoopRegOut = new TU32();
      fwVersion = new TU32();
      statusFlags = new TArray<SaraStatusFlag>();
      memRegStartAddress = new TU32();
      memRegDacSwitch = RfeFpgaDac.Utp331H11_1;
      memRegWriteEnabled = new TBool();
      memRegNumberOfLastWrites = new TU32();
      lastWrittenData = new TArray<TU16>();
      rfeTemperature = new TS16();
      dac1TableSize = new TU32();
      dac1Mode = RfeFpgaDacMode.Ac;
      dac1Running = new TBool();
      dacTriggOffset = new TU32();
      dac1FixStart = new TU32();
      dac1NumberOfTables = new TU32();
      dac1End = new TU32();
      dac1SingleTableIndex = new TU32();
      dac1AtnTemperatureCompK = new TS16();
      dac1AtnTemperatureCompM = new TS16();
      dac1AtnTemperatureComp = new TS16();
      dac2TableSize = new TU32();
      dac2Mode = RfeFpgaDacMode.Ac;
      dac2Running = new TBool();
      dac2FixStart = new TU32();
      dac2NumberOfTables = new TU32();
      dac2End = new TU32();
      dac2SingleTableIndex = new TU32();
      dac2AtnTemperatureCompK = new TS16();
      dac2AtnTemperatureCompM = new TS16();
      dac2AtnTemperatureComp = new TS16();
    }

    /// <summary>
    /// Assigns each argument directly with no checks, so a null argument leaves that field null,
    /// and the later ToBinaryStream or Equals calls on it would throw.
    /// </summary>
    public SaraFpgaStatusVer2(TU32 spiLoopRegOut, TU32 fwVersion, TArray<SaraStatusFlag> statusFlags, TU32 memRegStartAddress, RfeFpgaDac memRegDacSwitch, TBool memRegWriteEnabled, TU32 memRegNumberOfLastWrites, TArray<TU16> lastWrittenData, TS16 rfeTemperature, TU32 dac1TableSize, RfeFpgaDacMode dac1Mode, TBool dac1Running, TU32 dacTriggOffset, TU32 dac1FixStart, TU32 dac1NumberOfTables, TU32 dac1End, TU32 dac1SingleTableIndex, TS16 dac1AtnTemperatureCompK, TS16 dac1AtnTemperatureCompM, TS16 dac1AtnTemperatureComp, TU32 dac2TableSize, RfeFpgaDacMode dac2Mode, TBool dac2Running, TU32 dac2FixStart, TU32 dac2NumberOfTables, TU32 dac2End, TU32 dac2SingleTableIndex, TS16 dac2AtnTemperatureCompK, TS16 dac2AtnTemperatureCompM, TS16 dac2AtnTemperatureComp)
    {
      this.spiLoopRegOut = spiLoopRegOut;
      this.fwVersion = fwVersion;
      this.statusFlags = statusFlags;
      this.memRegStartAddress = memRegStartAddress;
      this.memRegDacSwitch = memRegDacSwitch;
      this.memRegWriteEnabled = memRegWriteEnabled;
      this.memRegNumberOfLastWrites = memRegNumberOfLastWrites;
      this.lastWrittenData = lastWrittenData;
      this.rfeTemperature = rfeTemperature;
      this.dac1TableSize = dac1TableSize;
      this.dac1Mode = dac1Mode;
      this.dac1Running = dac1Running;
      this.dacTriggOffset = dacTriggOffset;
      this.dac1FixStart = dac1FixStart;
      this.dac1NumberOfTables = dac1NumberOfTables;
      this.dac1End = dac1End;
      this.dac1SingleTableIndex = dac1SingleTableIndex;
      this.dac1AtnTemperatureCompK = dac1AtnTemperatureCompK;
      this.dac1AtnTemperatureCompM = dac1AtnTemperatureCompM;
      this.dac1AtnTemperatureComp = dac1AtnTemperatureComp;
      this.dac2TableSize = dac2TableSize;
      this.dac2Mode = dac2Mode;
      this.dac2Running = dac2Running;
      this.dac2FixStart = dac2FixStart;
      this.dac2NumberOfTables = dac2NumberOfTables;
      this.dac2End = dac2End;
      this.dac2SingleTableIndex = dac2SingleTableIndex;
      this.dac2AtnTemperatureCompK = dac2AtnTemperatureCompK;
      this.dac2AtnTemperatureCompM = dac2AtnTemperatureCompM;
      this.dac2AtnTemperatureComp = dac2AtnTemperatureComp;
    }

    TU32 spiLoopRegOut;
    [Description(null)]
    public TU32 SpiLoopRegOut
    {
      get { return spiLoopRegOut; }
      set { spiLoopRegOut = value; }
    }

    TU32 fwVersion;
    [Description(null)]
    public TU32 FwVersion
    {
      get { return fwVersion; }
      set { fwVersion = value; }
    }

    /// <summary>
    /// Stored as a TArray because serialization and parsing work on that type, while the property
    /// converts it to and from a plain array through the casts TArray provides.
    /// </summary>
    TArray<SaraStatusFlag> statusFlags;
    [Description(null)]
    public SaraStatusFlag[] StatusFlags
    {
      get { return (SaraStatusFlag[])statusFlags; }
      set { statusFlags = (TArray<SaraStatusFlag>)value; }
    }

    TU32 memRegStartAddress;
    [Description(null)]
    public TU32 MemRegStartAddress
    {
      get { return memRegStartAddress; }
      set { memRegStartAddress = value; }
    }

    /// <summary>
    /// Enum fields like this one are not wrapped, so they are serialized through WriteEnum and
    /// ReadEnum instead of their own ToBinaryStream.
    /// </summary>
    RfeFpgaDac memRegDacSwitch;
    [Description(null)]
    public RfeFpgaDac MemRegDacSwitch
    {
      get { return memRegDacSwitch; }
      set { memRegDacSwitch = value; }
    }

    TBool memRegWriteEnabled;
    [Description(null)]
    public TBool MemRegWriteEnabled
    {
      get { return memRegWriteEnabled; }
      set { memRegWriteEnabled = value; }
    }

    TU32 memRegNumberOfLastWrites;
    [Description(null)]
    public TU32 MemRegNumberOfLastWrites
    {
      get { return memRegNumberOfLastWrites; }
      set { memRegNumberOfLastWrites = value; }
    }

    /// <summary>
    /// Same arrangement as statusFlags: a TArray internally, exposed as a plain array through
    /// casts.
    /// </summary>
    TArray<TU16> lastWrittenData;
    [Description(null)]
    public TU16[] LastWrittenData
    {
      get { return (TU16[])lastWrittenData; }
      set { lastWrittenData = (TArray<TU16>)value; }
    }

    TS16 rfeTemperature;
    [Description(null)]
    public TS16 RfeTemperature
    {
      get { return rfeTemperature; }
      set { rfeTemperature = value; }
    }

    TU32 dac1TableSize;
    [Description(null)]
    public TU32 Dac1TableSize
    {
      get { return dac1TableSize; }
      set { dac1TableSize = value; }
    }

    RfeFpgaDacMode dac1Mode;
    [Description(null)]
    public RfeFpgaDacMode Dac1Mode
    {
      get { return dac1Mode; }
      set { dac1Mode = value; }
    }

    TBool dac1Running;
    [Description(null)]
    public TBool Dac1Running
    {
      get { return dac1Running; }
      set { dac1Running = value; }
    }

    /// <summary>
    /// Has no dac2 counterpart, and its place in the stream is between dac1Running and
    /// dac1FixStart, not at the end of the dac1 group.
    /// </summary>
    TU32 dacTriggOffset;
    [Description(null)]
    public TU32 DacTriggOffset
    {
      get { return dacTriggOffset; }
      set { dacTriggOffset = value; }
    }

    TU32 dac1FixStart;
    [Description(null)]
    public TU32 Dac1FixStart
    {
      get { return dac1FixStart; }
      set { dac1FixStart = value; }
    }

    TU32 dac1NumberOfTables;
    [Description(null)]
    public TU32 Dac1NumberOfTables
    {
      get { return dac1NumberOfTables; }
      set { dac1NumberOfTables = value; }
    }

    TU32 dac1End;
    [Description(null)]
    public TU32 Dac1End
    {
      get { return dac1End; }
      set { dac1End = value; }
    }

    TU32 dac1SingleTableIndex;
    [Description(null)]
    public TU32 Dac1SingleTableIndex
    {
      get { return dac1SingleTableIndex; }
      set { dac1SingleTableIndex = value; }
    }

    TS16 dac1AtnTemperatureCompK;
    [Description(null)]
    public TS16 Dac1AtnTemperatureCompK
    {
      get { return dac1AtnTemperatureCompK; }
      set { dac1AtnTemperatureCompK = value; }
    }

    TS16 dac1AtnTemperatureCompM;
    [Description(null)]
    public TS16 Dac1AtnTemperatureCompM
    {
      get { return dac1AtnTemperatureCompM; }
      set { dac1AtnTemperatureCompM = value; }
    }

    TS16 dac1AtnTemperatureComp;
    [Description(null)]
    public TS16 Dac1AtnTemperatureComp
    {
      get { return dac1AtnTemperatureComp; }
      set { dac1AtnTemperatureComp = value; }
    }

    /// <summary>
    /// The dac2 fields mirror the dac1 fields one for one, except that there is no second trigger
    /// offset.
    /// </summary>
    TU32 dac2TableSize;
    [Description(null)]
    public TU32 Dac2TableSize
    {
      get { return dac2TableSize; }
      set { dac2TableSize = value; }
    }

    RfeFpgaDacMode dac2Mode;
    [Description(null)]
    public RfeFpgaDacMode Dac2Mode
    {
      get { return dac2Mode; }
      set { dac2Mode = value; }
    }

    TBool dac2Running;
    [Description(null)]
    public TBool Dac2Running
    {
      get { return dac2Running; }
      set { dac2Running = value; }
    }

    TU32 dac2FixStart;
    [Description(null)]
    public TU32 Dac2FixStart
    {
      get { return dac2FixStart; }
      set { dac2FixStart = value; }
    }

    TU32 dac2NumberOfTables;
    [Description(null)]
    public TU32 Dac2NumberOfTables
    {
      get { return dac2NumberOfTables; }
      set { dac2NumberOfTables = value; }
    }

    TU32 dac2End;
    [Description(null)]
    public TU32 Dac2End
    {
      get { return dac2End; }
      set { dac2End = value; }
    }

    TU32 dac2SingleTableIndex;
    [Description(null)]
    public TU32 Dac2SingleTableIndex
    {
      get { return dac2SingleTableIndex; }
      set { dac2SingleTableIndex = value; }
    }

    TS16 dac2AtnTemperatureCompK;
    [Description(null)]
    public TS16 Dac2AtnTemperatureCompK
    {
      get { return dac2AtnTemperatureCompK; }
      set { dac2AtnTemperatureCompK = value; }
    }

    TS16 dac2AtnTemperatureCompM;
    [Description(null)]
    public TS16 Dac2AtnTemperatureCompM
    {
      get { return dac2AtnTemperatureCompM; }
      set { dac2AtnTemperatureCompM = value; }
    }

    TS16 dac2AtnTemperatureComp;
    [Description(null)]
    public TS16 Dac2AtnTemperatureComp
    {
      get { return dac2AtnTemperatureComp; }
      set { dac2AtnTemperatureComp = value; }
    }

    public override ushort Type_Id
    {
      get { return TypeId; }
    }

    /// <summary>
    /// Every instance returns the same hash, so objects that Equals treats as equal always share a
    /// hash code.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      // An exact type match is required; a subclass or any other type is handed to base.Equals
      // instead.
      if (obj.GetType() == typeof(SaraFpgaStatusVer2))
      {
        var item = ((SaraFpgaStatusVer2)obj);
        // Fields are compared in declaration order, and the first mismatch returns false without
        // checking the rest.
        if (!spiLoopRegOut.Equals(item.spiLoopRegOut))
          return false;
        if (!fwVersion.Equals(item.fwVersion))
          return false;
        if (!statusFlags.Equals(item.statusFlags))
          return false;
        if (!memRegStartAddress.Equals(item.memRegStartAddress))
          return false;
        if (!memRegDacSwitch.Equals(item.memRegDacSwitch))
          return false;
        if (!memRegWriteEnabled.Equals(item.memRegWriteEnabled))
          return false;
        if (!memRegNumberOfLastWrites.Equals(item.memRegNumberOfLastWrites))
          return false;
        if (!lastWrittenData.Equals(item.lastWrittenData))
          return false;
        if (!rfeTemperature.Equals(item.rfeTemperature))
          return false;
        if (!dac1TableSize.Equals(item.dac1TableSize))
          return false;
        // Enum fields compare by their underlying value through Enum.Equals.
        if (!dac1Mode.Equals(item.dac1Mode))
          return false;
        if (!dac1Running.Equals(item.dac1Running))
          return false;
        if (!dacTriggOffset.Equals(item.dacTriggOffset))
          return false;
        if (!dac1FixStart.Equals(item.dac1FixStart))
          return false;
        if (!dac1NumberOfTables.Equals(item.dac1NumberOfTables))
          return false;
        if (!dac1End.Equals(item.dac1End))
          return false;
        if (!dac1SingleTableIndex.Equals(item.dac1SingleTableIndex))
          return false;
        if (!dac1AtnTemperatureCompK.Equals(item.dac1AtnTemperatureCompK))
          return false;
        if (!dac1AtnTemperatureCompM.Equals(item.dac1AtnTemperatureCompM))
          return false;
        if (!dac1AtnTemperatureComp.Equals(item.dac1AtnTemperatureComp))
          return false;
        if (!dac2TableSize.Equals(item.dac2TableSize))
          return false;
        if (!dac2Mode.Equals(item.dac2Mode))
          return false;
        if (!dac2Running.Equals(item.dac2Running))
          return false;
        if (!dac2FixStart.Equals(item.dac2FixStart))
          return false;
        if (!dac2NumberOfTables.Equals(item.dac2NumberOfTables))
          return false;
        if (!dac2End.Equals(item.dac2End))
          return false;
        if (!dac2SingleTableIndex.Equals(item.dac2SingleTableIndex))
          return false;
        if (!dac2AtnTemperatureCompK.Equals(item.dac2AtnTemperatureCompK))
          return false;
        if (!dac2AtnTemperatureCompM.Equals(item.dac2AtnTemperatureCompM))
          return false;
        if (!dac2AtnTemperatureComp.Equals(item.dac2AtnTemperatureComp))
          return false;
        return true;
      }
      else
        return base.Equals(obj);
    }

    public static bool operator ==(SaraFpgaStatusVer2 a, SaraFpgaStatusVer2 b)
    {
      // Two nulls give true, a null left side gives false, and otherwise a.Equals(b) decides,
      // which returns false when only b is null.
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

    public static bool operator !=(SaraFpgaStatusVer2 a, SaraFpgaStatusVer2 b)
    {
      return !(a == b);
    }

    /// <summary>
    /// The sequence below is the binary layout: this method writes no tags of its own, so the
    /// reader finds each field only by its position. Moving, adding or removing a line here without
    /// the matching change in ParseBinaryStream shifts every later field.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        spiLoopRegOut.ToBinaryStream(writer);
        fwVersion.ToBinaryStream(writer);
        // The array's own ToBinaryStream writes its content, so however it encodes the length,
        // ParseBinaryStream must read it back with the matching UnPack at this same position.
        statusFlags.ToBinaryStream(writer);
        memRegStartAddress.ToBinaryStream(writer);
        // Enums are written through WriteEnum with their type given explicitly, and ReadEnum with
        // the same type parameter reads them back.
        CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(memRegDacSwitch, writer);
        memRegWriteEnabled.ToBinaryStream(writer);
        memRegNumberOfLastWrites.ToBinaryStream(writer);
        lastWrittenData.ToBinaryStream(writer);
        rfeTemperature.ToBinaryStream(writer);
        dac1TableSize.ToBinaryStream(writer);
        CalrivoSerializeRoot.WriteEnum<RfeFpgaDacMode>(dac1Mode, writer);
        dac1Running.ToBinaryStream(writer);
        // Written here, between dac1Running and dac1FixStart, and read at the same spot in
        // ParseBinaryStream.
        dacTriggOffset.ToBinaryStream(writer);
        dac1FixStart.ToBinaryStream(writer);
        dac1NumberOfTables.ToBinaryStream(writer);
        dac1End.ToBinaryStream(writer);
        dac1SingleTableIndex.ToBinaryStream(writer);
        dac1AtnTemperatureCompK.ToBinaryStream(writer);
        dac1AtnTemperatureCompM.ToBinaryStream(writer);
        dac1AtnTemperatureComp.ToBinaryStream(writer);
        // The dac2 group starts here and follows the dac1 layout without a trigger offset.
        dac2TableSize.ToBinaryStream(writer);
        CalrivoSerializeRoot.WriteEnum<RfeFpgaDacMode>(dac2Mode, writer);
        dac2Running.ToBinaryStream(writer);
        dac2FixStart.ToBinaryStream(writer);
        dac2NumberOfTables.ToBinaryStream(writer);
        dac2End.ToBinaryStream(writer);
        dac2SingleTableIndex.ToBinaryStream(writer);
        dac2AtnTemperatureCompK.ToBinaryStream(writer);
        dac2AtnTemperatureCompM.ToBinaryStream(writer);
        dac2AtnTemperatureComp.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    /// <summary>
    /// Each UnPack call overwrites a field through its out parameter, so the instance is filled in
    /// place in the order ToBinaryStream wrote it.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        Globals.UnPack(reader, out spiLoopRegOut);
        Globals.UnPack(reader, out fwVersion);
        Globals.UnPack(reader, out statusFlags);
        Globals.UnPack(reader, out memRegStartAddress);
        // ReadEnum's result is cast back to the enum type before it is stored in the field.
        memRegDacSwitch = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
        Globals.UnPack(reader, out memRegWriteEnabled);
        Globals.UnPack(reader, out memRegNumberOfLastWrites);
        Globals.UnPack(reader, out lastWrittenData);
        Globals.UnPack(reader, out rfeTemperature);
        Globals.UnPack(reader, out dac1TableSize);
        dac1Mode = (RfeFpgaDacMode)CalrivoSerializeRoot.ReadEnum<RfeFpgaDacMode>(reader);
        Globals.UnPack(reader, out dac1Running);
        Globals.UnPack(reader, out dacTriggOffset);
        Globals.UnPack(reader, out dac1FixStart);
        Globals.UnPack(reader, out dac1NumberOfTables);
        Globals.UnPack(reader, out dac1End);
        Globals.UnPack(reader, out dac1SingleTableIndex);
        Globals.UnPack(reader, out dac1AtnTemperatureCompK);
        Globals.UnPack(reader, out dac1AtnTemperatureCompM);
        Globals.UnPack(reader, out dac1AtnTemperatureComp);
        Globals.UnPack(reader, out dac2TableSize);
        // This position must match the WriteEnum call for dac2Mode in ToBinaryStream.
        dac2Mode = (RfeFpgaDacMode)CalrivoSerializeRoot.ReadEnum<RfeFpgaDacMode>(reader);
        Globals.UnPack(reader, out dac2Running);
        Globals.UnPack(reader, out dac2FixStart);
        Globals.UnPack(reader, out dac2NumberOfTables);
        Globals.UnPack(reader, out dac2End);
        Globals.UnPack(reader, out dac2SingleTableIndex);
        Globals.UnPack(reader, out dac2AtnTemperatureCompK);
        Globals.UnPack(reader, out dac2AtnTemperatureCompM);
        Globals.UnPack(reader, out dac2AtnTemperatureComp);
        // Set only after the last field is read, so ParsedOk means the whole layout was consumed
        // without an exception.
        Parsed = ParsedStatus.ParsedOk;
      }
      catch (Exception)
      {
        // Fields read before the failure keep their new values while later ones keep their old
        // ones; the exception is rethrown so the caller still sees it.
        Parsed = ParsedStatus.ParseError;
        throw;
      }
    }
  }
}
