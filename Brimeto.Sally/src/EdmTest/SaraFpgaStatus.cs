/*
 * Carries an FPGA status record as a serializable device value: a loop-back register value and
 * firmware version, a list of status flags, a register-memory test block, and two parallel DAC
 * blocks with one trigger offset between them. The constructors or properties fill the fields,
 * ToBinaryStream writes them in a fixed order, and ParseBinaryStream reads them back in that same
 * order, so the two methods must always change together. Equals compares every field, and the ==
 * and != operators build on it.
 */
using Brimeto.Types;
using System;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.EdmTest
{
  /// <summary>
  /// STATUS send status back to GUI containing whatever useful information
  /// </summary>
  [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  [Data]
  public class SaraFpgaStatus : DeviceValueType
  {
    /// <summary>
    /// Returned by the Type_Id override, so changing it changes the identifier every instance
    /// reports.
    /// </summary>
    public const UInt16 TypeId = 5394;

    Brimeto.Types.TU32 spiLoopRegOut;
    Brimeto.Types.TU32 fwVersion;
    /// <summary>
    /// Stored as a TArray but exposed as a plain SaraStatusFlag array through the StatusFlags
    /// property, which casts in both directions.
    /// </summary>
    Brimeto.Types.TArray<SaraStatusFlag> statusFlags;
    Brimeto.Types.TU32 memRegStartAddress;
    /// <summary>
    /// An enum rather than a wrapper type, so serialization goes through
    /// CalrivoSerializeRoot.WriteEnum and ReadEnum instead of ToBinaryStream.
    /// </summary>
    RfeFpgaDac memRegDacSwitch;
    Brimeto.Types.TBool memRegWriteEnabled;
    Brimeto.Types.TU32 memRegNumberOfLastWrites;
    Brimeto.Types.TArray<Brimeto.Types.TU16> lastWrittenData;
    Brimeto.Types.TU32 dac1TableSize;
    RfeFpgaDacMode dac1Mode;
    Brimeto.Types.TBool dac1Running;
    /// <summary>
    /// A single field with no DAC2 counterpart; in the stream it sits between dac1Running and
    /// dac1FixStart, so moving it shifts every later DAC1 and DAC2 value.
    /// </summary>
    Brimeto.Types.TU32 dacTriggOffset;
    Brimeto.Types.TU32 dac1FixStart;
    Brimeto.Types.TU32 dac1NumberOfTables;
    Brimeto.Types.TU32 dac1End;
    Brimeto.Types.TU32 dac1SingleTableIndex;
    /// <summary>
    /// The DAC2 block mirrors the DAC1 block field for field, except that it has no trigger offset.
    /// </summary>
    Brimeto.Types.TU32 dac2TableSize;
    RfeFpgaDacMode dac2Mode;
    Brimeto.Types.TBool dac2Running;
    Brimeto.Types.TU32 dac2FixStart;
    Brimeto.Types.TU32 dac2NumberOfTables;
    Brimeto.Types.TU32 dac2End;
    Brimeto.Types.TU32 dac2SingleTableIndex;

    #region "Constructors and destructors"
    /// <summary>
    /// Gives every wrapper field a fresh default instance, so a default object can be serialized or
    /// compared without further setup.
    /// </summary>
    public SaraFpgaStatus() :
      base()
    {
      this.spiLoopRegOut = new Brimeto.Types.TU32();
      this.fwVersion = new Brimeto.Types.TU32();
      this.statusFlags = new Brimeto.Types.TArray<SaraStatusFlag>();
      this.memRegStartAddress = new Brimeto.Types.TU32();
      // Enum fields cannot take a new wrapper, so they start at explicit defaults: Dac1 for the
      // switch here and Ac for both DAC modes.
      this.memRegDacSwitch = RfeFpgaDac.Dac1;
      this.memRegWriteEnabled = new Brimeto.Types.TBool();
      this.memRegNumberOfLastWrites = new Brimeto.Types.TU32();
      this.lastWrittenData = new Brimeto.Types.TArray<Brimeto.Types.TU16>();
      this.dac1TableSize = new Brimeto.Types.TU32();
      this.dac1Mode = RfeFpgaDacMode.Ac;
      this.dac1Running = new Brimeto.Types.TBool();
      this.dacTriggOffset = new Brimeto.Types.TU32();
      this.dac1FixStart = new Brimeto.Types.TU32();
      this.dac1NumberOfTables = new Brimeto.Types.TU32();
      this.dac1End = new Brimeto.Types.TU32();
      this.dac1SingleTableIndex = new Brimeto.Types.TU32();
      this.dac2TableSize = new Brimeto.Types.TU32();
      this.dac2Mode = RfeFpgaDacMode.Ac;
      this.dac2Running = new Brimeto.Types.TBool();
      this.dac2FixStart = new Brimeto.Types.TU32();
      this.dac2NumberOfTables = new Brimeto.Types.TU32();
      this.dac2End = new Brimeto.Types.TU32();
      this.dac2SingleTableIndex = new Brimeto.Types.TU32();
    }

    /// <summary>
    /// Assigns each argument to its field as given, without checking it; the parameter order
    /// matches the field and stream order.
    /// </summary>
    public SaraFpgaStatus(
      Brimeto.Types.TU32 spiLoopRegOut,
      Brimeto.Types.TU32 fwVersion,
      Brimeto.Types.TArray<SaraStatusFlag> statusFlags,
      Brimeto.Types.TU32 memRegStartAddress,
      RfeFpgaDac memRegDacSwitch,
      Brimeto.Types.TBool memRegWriteEnabled,
      Brimeto.Types.TU32 memRegNumberOfLastWrites,
      Brimeto.Types.TArray<Brimeto.Types.TU16> lastWrittenData,
      Brimeto.Types.TU32 dac1TableSize,
      RfeFpgaDacMode dac1Mode,
      Brimeto.Types.TBool dac1Running,
      Brimeto.Types.TU32 dacTriggOffset,
      Brimeto.Types.TU32 dac1FixStart,
      Brimeto.Types.TU32 dac1NumberOfTables,
      Brimeto.Types.TU32 dac1End,
      Brimeto.Types.TU32 dac1SingleTableIndex,
      Brimeto.Types.TU32 dac2TableSize,
      RfeFpgaDacMode dac2Mode,
      Brimeto.Types.TBool dac2Running,
      Brimeto.Types.TU32 dac2FixStart,
      Brimeto.Types.TU32 dac2NumberOfTables,
      Brimeto.Types.TU32 dac2End,
      Brimeto.Types.TU32 dac2SingleTableIndex)
      : base()
    {
      this.spiLoopRegOut = spiLoopRegOut;
      this.fwVersion = fwVersion;
      this.statusFlags = statusFlags;
      this.memRegStartAddress = memRegStartAddress;
      this.memRegDacSwitch = memRegDacSwitch;
      this.memRegWriteEnabled = memRegWriteEnabled;
      this.memRegNumberOfLastWrites = memRegNumberOfLastWrites;
      this.lastWrittenData = lastWrittenData;
      this.dac1TableSize = dac1TableSize;
      this.dac1Mode = dac1Mode;
      this.dac1Running = dac1Running;
      this.dacTriggOffset = dacTriggOffset;
      this.dac1FixStart = dac1FixStart;
      this.dac1NumberOfTables = dac1NumberOfTables;
      this.dac1End = dac1End;
      this.dac1SingleTableIndex = dac1SingleTableIndex;
      this.dac2TableSize = dac2TableSize;
      this.dac2Mode = dac2Mode;
      this.dac2Running = dac2Running;
      this.dac2FixStart = dac2FixStart;
      this.dac2NumberOfTables = dac2NumberOfTables;
      this.dac2End = dac2End;
      this.dac2SingleTableIndex = dac2SingleTableIndex;
    }
    #endregion
    #region "Offered Properties"

    /// <summary>
    /// value to echo on loop back register
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 SpiLoopRegOut
    {
      get { return this.spiLoopRegOut; }
      set { this.spiLoopRegOut = value; }
    }

    /// <summary>
    /// FPGA firmware version
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 FwVersion
    {
      get { return this.fwVersion; }
      set { this.fwVersion = value; }
    }

    /// <summary>
    /// holds info about the fpga firmware status
    /// </summary>
    [Description(null)]
    public SaraStatusFlag[] StatusFlags
    {
      // Both directions rely on the cast operators defined for TArray between the wrapper and a
      // SaraStatusFlag array.
      get { return (SaraStatusFlag[])this.statusFlags; }
      set { this.statusFlags = (Brimeto.Types.TArray<SaraStatusFlag>)value; }
    }

    /// <summary>
    /// First address to write to in register memory test
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 MemRegStartAddress
    {
      get { return this.memRegStartAddress; }
      set { this.memRegStartAddress = value; }
    }

    /// <summary>
    /// to which fpga dac register should be written
    /// </summary>
    [Description(null)]
    public RfeFpgaDac MemRegDacSwitch
    {
      get { return this.memRegDacSwitch; }
      set { this.memRegDacSwitch = value; }
    }

    /// <summary>
    /// make last addressed readonly during memory test
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TBool MemRegWriteEnabled
    {
      get { return this.memRegWriteEnabled; }
      set { this.memRegWriteEnabled = value; }
    }

    /// <summary>
    /// return the last n entries
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 MemRegNumberOfLastWrites
    {
      get { return this.memRegNumberOfLastWrites; }
      set { this.memRegNumberOfLastWrites = value; }
    }

    /// <summary>
    /// Exposes the 16-bit values held in lastWrittenData as a plain TU16 array, converted through
    /// the TArray cast operators in both directions.
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU16[] LastWrittenData
    {
      get { return (Brimeto.Types.TU16[])this.lastWrittenData; }
      set { this.lastWrittenData = (Brimeto.Types.TArray<Brimeto.Types.TU16>)value; }
    }

    /// <summary>
    /// Dac1: Table Size
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 Dac1TableSize
    {
      get { return this.dac1TableSize; }
      set { this.dac1TableSize = value; }
    }

    /// <summary>
    /// DAC1: operational mode
    /// </summary>
    [Description(null)]
    public RfeFpgaDacMode Dac1Mode
    {
      get { return this.dac1Mode; }
      set { this.dac1Mode = value; }
    }

    /// <summary>
    /// DAC1: Sequence running/stopped
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TBool Dac1Running
    {
      get { return this.dac1Running; }
      set { this.dac1Running = value; }
    }

    /// <summary>
    /// Time from start until sequence output
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 DacTriggOffset
    {
      get { return this.dacTriggOffset; }
      set { this.dacTriggOffset = value; }
    }

    /// <summary>
    /// DAC1: last fixed/static table
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 Dac1FixStart
    {
      get { return this.dac1FixStart; }
      set { this.dac1FixStart = value; }
    }

    /// <summary>
    /// DAC1: number of operating tables
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 Dac1NumberOfTables
    {
      get { return this.dac1NumberOfTables; }
      set { this.dac1NumberOfTables = value; }
    }

    /// <summary>
    /// DAC1: last DAC table
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 Dac1End
    {
      get { return this.dac1End; }
      set { this.dac1End = value; }
    }

    /// <summary>
    /// DAC1: Sweep or Single Table Index
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 Dac1SingleTableIndex
    {
      get { return this.dac1SingleTableIndex; }
      set { this.dac1SingleTableIndex = value; }
    }

    /// <summary>
    /// Dac2: Table Size
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 Dac2TableSize
    {
      get { return this.dac2TableSize; }
      set { this.dac2TableSize = value; }
    }

    /// <summary>
    /// DAC2: operational mode
    /// </summary>
    [Description(null)]
    public RfeFpgaDacMode Dac2Mode
    {
      get { return this.dac2Mode; }
      set { this.dac2Mode = value; }
    }

    /// <summary>
    /// DAC2: Sequence running/stopped
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TBool Dac2Running
    {
      get { return this.dac2Running; }
      set { this.dac2Running = value; }
    }

    /// <summary>
    /// DAC2: last fixed/static table
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 Dac2FixStart
    {
      get { return this.dac2FixStart; }
      set { this.dac2FixStart = value; }
    }

    /// <summary>
    /// DAC2: number of operating tables
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 Dac2NumberOfTables
    {
      get { return this.dac2NumberOfTables; }
      set { this.dac2NumberOfTables = value; }
    }

    /// <summary>
    /// DAC2: last DAC table
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 Dac2End
    {
      get { return this.dac2End; }
      set { this.dac2End = value; }
    }

    /// <summary>
    /// DAC2: Sweep or Single Table Index
    /// </summary>
    [Description(null)]
    public Brimeto.Types.TU32 Dac2SingleTableIndex
    {
      get { return this.dac2SingleTableIndex; }
      set { this.dac2SingleTableIndex = value; }
    }
    #endregion
    #region "Overridden Methods"
    /// <summary>
    /// Returns the Type_Id.
    /// </summary>
    public override UInt16 Type_Id
    {
      get
      {
        // Reports the class constant, so every instance of this type gives the same identifier.
        return SaraFpgaStatus.TypeId;
      }
    }
    #endregion
    #region "Interface IBinarySerializeObject Implementations"

    /// <summary>
    /// Writes all 23 fields in declaration order; each wrapper field serializes itself, while the
    /// three enum fields go through the CalrivoSerializeRoot helper.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        this.spiLoopRegOut.ToBinaryStream(writer);
        this.fwVersion.ToBinaryStream(writer);
        this.statusFlags.ToBinaryStream(writer);
        this.memRegStartAddress.ToBinaryStream(writer);
        // Enums need the generic helper; the same helper and type argument must be used on the
        // read side at the matching position.
        CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(this.memRegDacSwitch, writer);
        this.memRegWriteEnabled.ToBinaryStream(writer);
        this.memRegNumberOfLastWrites.ToBinaryStream(writer);
        this.lastWrittenData.ToBinaryStream(writer);
        this.dac1TableSize.ToBinaryStream(writer);
        CalrivoSerializeRoot.WriteEnum<RfeFpgaDacMode>(this.dac1Mode, writer);
        this.dac1Running.ToBinaryStream(writer);
        // Written here and not after the DAC2 block, matching the read at the same position in
        // ParseBinaryStream.
        this.dacTriggOffset.ToBinaryStream(writer);
        this.dac1FixStart.ToBinaryStream(writer);
        this.dac1NumberOfTables.ToBinaryStream(writer);
        this.dac1End.ToBinaryStream(writer);
        this.dac1SingleTableIndex.ToBinaryStream(writer);
        this.dac2TableSize.ToBinaryStream(writer);
        // DAC2 starts with the table size, then the mode and the running flag, the same order as
        // DAC1 but with no trigger offset.
        CalrivoSerializeRoot.WriteEnum<RfeFpgaDacMode>(this.dac2Mode, writer);
        this.dac2Running.ToBinaryStream(writer);
        this.dac2FixStart.ToBinaryStream(writer);
        this.dac2NumberOfTables.ToBinaryStream(writer);
        this.dac2End.ToBinaryStream(writer);
        this.dac2SingleTableIndex.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        // A bare throw rethrows the original exception with its stack trace; any fields written
        // before the failure already sit in the writer.
        throw;
      }
    }

    /// <summary>
    /// Reads the fields back in exactly the order ToBinaryStream writes them, filling each wrapper
    /// field in place through Globals.UnPack and setting the enum fields from ReadEnum results.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        Globals.UnPack(reader, out this.spiLoopRegOut);
        Globals.UnPack(reader, out this.fwVersion);
        Globals.UnPack(reader, out this.statusFlags);
        Globals.UnPack(reader, out this.memRegStartAddress);
        // The ReadEnum result is cast to the field's enum type; the type argument must match the
        // one passed to WriteEnum for this field.
        this.memRegDacSwitch = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
        Globals.UnPack(reader, out this.memRegWriteEnabled);
        Globals.UnPack(reader, out this.memRegNumberOfLastWrites);
        Globals.UnPack(reader, out this.lastWrittenData);
        Globals.UnPack(reader, out this.dac1TableSize);
        this.dac1Mode = (RfeFpgaDacMode)CalrivoSerializeRoot.ReadEnum<RfeFpgaDacMode>(reader);
        Globals.UnPack(reader, out this.dac1Running);
        // Read at the same point where the writer put the shared trigger offset, between
        // dac1Running and dac1FixStart.
        Globals.UnPack(reader, out this.dacTriggOffset);
        Globals.UnPack(reader, out this.dac1FixStart);
        Globals.UnPack(reader, out this.dac1NumberOfTables);
        Globals.UnPack(reader, out this.dac1End);
        Globals.UnPack(reader, out this.dac1SingleTableIndex);
        Globals.UnPack(reader, out this.dac2TableSize);
        this.dac2Mode = (RfeFpgaDacMode)CalrivoSerializeRoot.ReadEnum<RfeFpgaDacMode>(reader);
        Globals.UnPack(reader, out this.dac2Running);
        Globals.UnPack(reader, out this.dac2FixStart);
        Globals.UnPack(reader, out this.dac2NumberOfTables);
        Globals.UnPack(reader, out this.dac2End);
        Globals.UnPack(reader, out this.dac2SingleTableIndex);
        // Marked Success only after the last field has been read, so a reader that stops partway
        // never reports success.
        this.Parsed = ParsedStatus.Success;
      }
      catch (Exception)
      {
        // On any exception the object is marked Fail before the exception propagates; fields read
        // before the failure keep their newly read values.
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion
    #region "Comparison Methods"
    /// <summary>
    /// Every instance hashes to 0, which keeps the hash consistent with Equals whatever the field
    /// values are; hashed collections then rely on Equals to tell instances apart.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }

    /// <summary>
    /// Returns false for null. For an object of exactly this type, compares the fields one by one
    /// in declaration order and returns false at the first mismatch. Any other type is handed to
    /// base.Equals.
    /// </summary>
    public override bool Equals(object obj)
    {
      if ((System.Object)obj == null)
      {
        return false;
      }
      // Uses an exact GetType match, so an instance of a derived class does not take the
      // field-by-field path and falls to base.Equals instead.
      if (obj.GetType() == typeof(SaraFpgaStatus))
      {
        SaraFpgaStatus obj2Compare = (SaraFpgaStatus)obj;
        // Each comparison calls Equals on this object's field, so the result depends on how each
        // wrapper type defines equality.
        if (!this.spiLoopRegOut.Equals(obj2Compare.spiLoopRegOut))
        {
          return false;
        }
        if (!this.fwVersion.Equals(obj2Compare.fwVersion))
        {
          return false;
        }
        // Array equality here is whatever TArray's Equals provides for two status flag lists.
        if (!this.statusFlags.Equals(obj2Compare.statusFlags))
        {
          return false;
        }
        if (!this.memRegStartAddress.Equals(obj2Compare.memRegStartAddress))
        {
          return false;
        }
        // Enum fields compare by value through the enum's Equals.
        if (!this.memRegDacSwitch.Equals(obj2Compare.memRegDacSwitch))
        {
          return false;
        }
        if (!this.memRegWriteEnabled.Equals(obj2Compare.memRegWriteEnabled))
        {
          return false;
        }
        if (!this.memRegNumberOfLastWrites.Equals(obj2Compare.memRegNumberOfLastWrites))
        {
          return false;
        }
        // Like statusFlags, this comparison depends on how TArray defines equality for two lists.
        if (!this.lastWrittenData.Equals(obj2Compare.lastWrittenData))
        {
          return false;
        }
        if (!this.dac1TableSize.Equals(obj2Compare.dac1TableSize))
        {
          return false;
        }
        if (!this.dac1Mode.Equals(obj2Compare.dac1Mode))
        {
          return false;
        }
        if (!this.dac1Running.Equals(obj2Compare.dac1Running))
        {
          return false;
        }
        if (!this.dacTriggOffset.Equals(obj2Compare.dacTriggOffset))
        {
          return false;
        }
        if (!this.dac1FixStart.Equals(obj2Compare.dac1FixStart))
        {
          return false;
        }
        if (!this.dac1NumberOfTables.Equals(obj2Compare.dac1NumberOfTables))
        {
          return false;
        }
        if (!this.dac1End.Equals(obj2Compare.dac1End))
        {
          return false;
        }
        if (!this.dac1SingleTableIndex.Equals(obj2Compare.dac1SingleTableIndex))
        {
          return false;
        }
        if (!this.dac2TableSize.Equals(obj2Compare.dac2TableSize))
        {
          return false;
        }
        if (!this.dac2Mode.Equals(obj2Compare.dac2Mode))
        {
          return false;
        }
        if (!this.dac2Running.Equals(obj2Compare.dac2Running))
        {
          return false;
        }
        if (!this.dac2FixStart.Equals(obj2Compare.dac2FixStart))
        {
          return false;
        }
        if (!this.dac2NumberOfTables.Equals(obj2Compare.dac2NumberOfTables))
        {
          return false;
        }
        if (!this.dac2End.Equals(obj2Compare.dac2End))
        {
          return false;
        }
        if (!this.dac2SingleTableIndex.Equals(obj2Compare.dac2SingleTableIndex))
        {
          return false;
        }
        // Reached only when all 23 fields matched.
        return true;
      }
      else
        return base.Equals(obj);
    }

    /// <summary>
    /// Compares references to null through object casts, which avoids calling this operator again.
    /// Two nulls are equal, and one null against a non-null gives false; for example, a = null and
    /// b = null returns true before Equals is ever called. Otherwise the result comes from the
    /// field-by-field Equals.
    /// </summary>
    public static bool operator ==(SaraFpgaStatus a, SaraFpgaStatus b)
    {
      if (((object)a == null) && ((object)b == null))
      {
        return true;
      }
      if (((object)a == null) || ((object)b == null))
      {
        return false;
      }
      return a.Equals((System.Object)b);
    }

    /// <summary>
    /// Defined as the negation of ==, so it follows the same null rules and field comparison.
    /// </summary>
    public static bool operator !=(SaraFpgaStatus a, SaraFpgaStatus b)
    {
      return !(a == b);
    }
    #endregion
  }
}
