/*
 * Holds the identification record read from a one-wire memory: part and serial numbers, revisions,
 * manufacturing id and date, part name, production and spare flags, memory map revision and
 * hardware interface. OneWireReadData_Response carries one of these. All fifteen fields are
 * written by ToBinaryStream and read by ParseBinaryStream in the same declaration order, whatever
 * FormatRevision holds, so a field added or moved must change both methods together and still
 * match the device's layout. Equality compares all fifteen values.
 */
using System;
using System.IO;
using Brimeto.Core;
using Brimeto.Types;
using Brimeto.Core.CommonTypes;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.GenericDevice
{
  [Data()]
  [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public class OneWireData : DeviceValueType
  {
    #region Constructors
    /// <summary>
    /// Defaults give zero for the numbers and date parts and a single dash for hwRevision,
    /// manufacturingId and partName, while pcbRev, pcbaRev, the two flags and hwInterface use their
    /// types' parameterless constructors, so a default record is recognisably unfilled in the
    /// fields that are set to a dash.
    /// </summary>
    public OneWireData()
    {
      partNumber = new TU32(0);
      serialNumber = new TU32(0);
      hwRevision = new TStringA("-");
      manufacturingId = new TStringA("-");
      manufacturingDateYear = new TU8(0);
      manufacturingDateMonth = new TU8(0);
      manufacturingDateDay = new TU8(0);
      partName = new TStringA("-");
      flagProductionPart = new TBool();
      flagSparePart = new TBool();
      formatRevision = new TU8(0);
      hwIncrement = new TU8(0);
      pcbRev = new TStringA();
      pcbaRev = new TStringA();
      hwInterface = new TU8();
    }

    /// <summary>
    /// Every argument is stored as given; a null argument leaves its field null, and then
    /// ToBinaryStream or Equals throws when it reaches that field.
    /// </summary>
    public OneWireData(TU32 partNumber 
                      ,TU32 serialNumber 
                      ,TStringA hwRevision 
                      ,TStringA manufacturingId 
                      ,TU8 manufacturingDateYear 
                      ,TU8 manufacturingDateMonth 
                      ,TU8 manufacturingDateDay 
                      ,TStringA partName 
                      ,TBool flagProductionPart 
                      ,TBool flagSparePart 
                      ,TU8 formatRevision 
                      ,TU8 hwIncrement 
                      ,TStringA pcbRev 
                      ,TStringA pcbaRev 
                      ,TU8 hwInterface)
    {
      this.partNumber = partNumber;
      this.serialNumber = serialNumber;
      this.hwRevision = hwRevision;
      this.manufacturingId = manufacturingId;
      this.manufacturingDateYear = manufacturingDateYear;
      this.manufacturingDateMonth = manufacturingDateMonth;
      this.manufacturingDateDay = manufacturingDateDay;
      this.partName = partName;
      this.flagProductionPart = flagProductionPart;
      this.flagSparePart = flagSparePart;
      this.formatRevision = formatRevision;
      this.hwIncrement = hwIncrement;
      this.pcbRev = pcbRev;
      this.pcbaRev = pcbaRev;
      this.hwInterface = hwInterface;
    }

    #endregion

    #region Properties
    private TU32 partNumber;
    [System.ComponentModel.Description("8 digits")]
    public TU32 PartNumber {
      get { return partNumber; }
      set { partNumber = value; }
    }
    private TU32 serialNumber;
    [System.ComponentModel.Description("6 digits")]
    public TU32 SerialNumber {
      get { return serialNumber; }
      set { serialNumber = value; }
    }
    private TStringA hwRevision;
    /// <summary>
    /// Per its description this applies when FormatRevision is 0, where PcbRev and PcbaRev apply at
    /// 1, but serialization carries both sets in every case.
    /// </summary>
    [System.ComponentModel.Description("Only used by FormatRevision==0, 1 character + 2 digits (ex. A00)")]
    public TStringA HwRevision {
      get { return hwRevision; }
      set { hwRevision = value; }
    }
    private TStringA manufacturingId;
    [System.ComponentModel.Description("8 characters")]
    public TStringA ManufacturingId {
      get { return manufacturingId; }
      set { manufacturingId = value; }
    }
    private TU8 manufacturingDateYear;
    /// <summary>
    /// The year, month and day are three separate bytes with two digits each, so a date such as the
    /// fourth of March in a year ending 25 is held as 25, 3 and 4.
    /// </summary>
    [System.ComponentModel.Description("2 digits year")]
    public TU8 ManufacturingDateYear {
      get { return manufacturingDateYear; }
      set { manufacturingDateYear = value; }
    }
    private TU8 manufacturingDateMonth;
    [System.ComponentModel.Description("2 digits month")]
    public TU8 ManufacturingDateMonth {
      get { return manufacturingDateMonth; }
      set { manufacturingDateMonth = value; }
    }
    private TU8 manufacturingDateDay;
    [System.ComponentModel.Description("2 digits day")]
    public TU8 ManufacturingDateDay {
      get { return manufacturingDateDay; }
      set { manufacturingDateDay = value; }
    }
    private TStringA partName;
    [System.ComponentModel.Description("5 characters")]
    public TStringA PartName {
      get { return partName; }
      set { partName = value; }
    }
    private TBool flagProductionPart;
    [System.ComponentModel.Description(null)]
    public TBool FlagProductionPart {
      get { return flagProductionPart; }
      set { flagProductionPart = value; }
    }
    private TBool flagSparePart;
    [System.ComponentModel.Description(null)]
    public TBool FlagSparePart {
      get { return flagSparePart; }
      set { flagSparePart = value; }
    }
    private TU8 formatRevision;
    /// <summary>
    /// Selects which revision fields are meaningful: HwRevision and HwIncrement at 0, PcbRev and
    /// PcbaRev at 1, as the descriptions state.
    /// </summary>
    [System.ComponentModel.Description("Revision of this memory map (4 bits)")]
    public TU8 FormatRevision {
      get { return formatRevision; }
      set { formatRevision = value; }
    }
    private TU8 hwIncrement;
    [System.ComponentModel.Description("Only used by FormatRevision==0, 2 digits")]
    public TU8 HwIncrement {
      get { return hwIncrement; }
      set { hwIncrement = value; }
    }
    private TStringA pcbRev;
    [System.ComponentModel.Description("Only used by FormatRevision==1, 1 character + 2 digits (ex. A01)")]
    public TStringA PcbRev {
      get { return pcbRev; }
      set { pcbRev = value; }
    }
    private TStringA pcbaRev;
    [System.ComponentModel.Description("Only used by FormatRevision==1, 1 character + 2 digits (ex. R04)")]
    public TStringA PcbaRev {
      get { return pcbaRev; }
      set { pcbaRev = value; }
    }
    private TU8 hwInterface;
    [System.ComponentModel.Description("The interface controlling the firmware usage of hardware.")]
    public TU8 HwInterface {
      get { return hwInterface; }
      set { hwInterface = value; }
    }
    #endregion

    #region Public Methods
    public override ushort Type_Id => TypeId;
    /// <summary>
    /// Reported through Type_Id; it differs from the type ids of the other two data types in this
    /// namespace.
    /// </summary>
    public const ushort TypeId = 10754;

    public override int GetHashCode() => 0;

    /// <summary>
    /// Compares exactly this runtime type field by field in declaration order and stops at the
    /// first mismatch, so two records that differ only in hwInterface are still compared through
    /// all fourteen earlier fields first; any other type goes to the base Equals.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null) return false;
      if (obj.GetType() == typeof(OneWireData)) {
        OneWireData rhs = (OneWireData)obj;
        if (!partNumber.Equals(rhs.partNumber)) return false;
        if (!serialNumber.Equals(rhs.serialNumber)) return false;
        if (!hwRevision.Equals(rhs.hwRevision)) return false;
        if (!manufacturingId.Equals(rhs.manufacturingId)) return false;
        if (!manufacturingDateYear.Equals(rhs.manufacturingDateYear)) return false;
        if (!manufacturingDateMonth.Equals(rhs.manufacturingDateMonth)) return false;
        if (!manufacturingDateDay.Equals(rhs.manufacturingDateDay)) return false;
        if (!partName.Equals(rhs.partName)) return false;
        if (!flagProductionPart.Equals(rhs.flagProductionPart)) return false;
        if (!flagSparePart.Equals(rhs.flagSparePart)) return false;
        if (!formatRevision.Equals(rhs.formatRevision)) return false;
        if (!hwIncrement.Equals(rhs.hwIncrement)) return false;
        if (!pcbRev.Equals(rhs.pcbRev)) return false;
        if (!pcbaRev.Equals(rhs.pcbaRev)) return false;
        if (!hwInterface.Equals(rhs.hwInterface)) return false;
        return true;
      } else {
        return base.Equals(obj);
      }
    }

    /// <summary>
    /// A null a equals only a null b; with a non-null a, a.Equals(b) decides and returns false for
    /// a null b.
    /// </summary>
    public static bool operator ==(OneWireData a, OneWireData b)
    {
      // If both are null, return true.
      if ((object)a == null && (object)b == null) return true;
      // If one is null, but not both, return false.
      if ((object)a == null) return false;
      return a.Equals(b);
    }

    public static bool operator !=(OneWireData a, OneWireData b) => !(a == b);

    /// <summary>
    /// The write order matches the declaration order from partNumber to hwInterface, and
    /// ParseBinaryStream reads in the same order. Every field is written even where FormatRevision
    /// would make it unused.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try {
        partNumber.ToBinaryStream(writer);
        serialNumber.ToBinaryStream(writer);
        hwRevision.ToBinaryStream(writer);
        manufacturingId.ToBinaryStream(writer);
        manufacturingDateYear.ToBinaryStream(writer);
        manufacturingDateMonth.ToBinaryStream(writer);
        manufacturingDateDay.ToBinaryStream(writer);
        partName.ToBinaryStream(writer);
        flagProductionPart.ToBinaryStream(writer);
        flagSparePart.ToBinaryStream(writer);
        formatRevision.ToBinaryStream(writer);
        hwIncrement.ToBinaryStream(writer);
        pcbRev.ToBinaryStream(writer);
        pcbaRev.ToBinaryStream(writer);
        hwInterface.ToBinaryStream(writer);
      } catch (Exception) {
        throw;
      }
    }

    /// <summary>
    /// Reads the fifteen fields in the order ToBinaryStream wrote them. A failure part way through
    /// leaves the fields already read with their new values, sets Parsed to Failed and rethrows;
    /// only a complete read sets Success.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try {
        Globals.UnPack(reader, out partNumber);
        Globals.UnPack(reader, out serialNumber);
        Globals.UnPack(reader, out hwRevision);
        Globals.UnPack(reader, out manufacturingId);
        Globals.UnPack(reader, out manufacturingDateYear);
        Globals.UnPack(reader, out manufacturingDateMonth);
        Globals.UnPack(reader, out manufacturingDateDay);
        Globals.UnPack(reader, out partName);
        Globals.UnPack(reader, out flagProductionPart);
        Globals.UnPack(reader, out flagSparePart);
        Globals.UnPack(reader, out formatRevision);
        Globals.UnPack(reader, out hwIncrement);
        Globals.UnPack(reader, out pcbRev);
        Globals.UnPack(reader, out pcbaRev);
        Globals.UnPack(reader, out hwInterface);
        Parsed = ParsedStatus.Success;
      } catch (Exception) {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
    #endregion
  }
}
