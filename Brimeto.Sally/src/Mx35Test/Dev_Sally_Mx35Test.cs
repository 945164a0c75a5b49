/*
 * Defines five device value types in the Mx35Test namespace, each deriving from DeviceValueType
 * and carrying a fixed set of typed fields (TU8, TU16, TU32, TD64, TBool, TStringA, TArray or an
 * enum). Each type shows its fields as properties with Description attributes, and
 * ExpandableObjectConverter lets a property grid expand them. ToBinaryStream writes the fields to
 * a BinaryWriter in declaration order. ParseBinaryStream reads them back in that same order
 * through Globals.UnPack and records the outcome in Parsed, so the two methods of a type must list
 * their fields identically. Equality is field by field, and each type reports its own numeric id
 * through TypeId and Type_Id.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Pairs a process id with its name. They are serialized as the TU32 id followed by the
    /// TStringA name.
    /// </summary>
    [DataAttribute]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ProcessInfo : DeviceValueType
    {
        #region Enums

        #endregion

        #region Constructors

        /// <summary>
        /// Gives both fields fresh empty instances, because Equals and ToBinaryStream call methods
        /// on the fields directly.
        /// </summary>
        public ProcessInfo()
        {
            processId = new TU32();
            processName = new TStringA();
        }

        /// <summary>
        /// Stores the given objects as they are, so callers should pass non-null values for the
        /// reason given on the default constructor.
        /// </summary>
        public ProcessInfo(TU32 processId, TStringA processName)
        {
            this.processId = processId;
            this.processName = processName;
        }

        #endregion

        #region Public members

        [Description("Id for a OSE process, with the ose type PROCESS.")]
        public TU32 ProcessId
        {
            get { return processId; }
            set { processId = value; }
        }

        [Description("Name of the ose process.")]
        public TStringA ProcessName
        {
            get { return processName; }
            set { processName = value; }
        }

        #endregion

        #region Protected members

        /// <summary>
        /// Must stay equal to the literal returned by Type_Id. The two are written separately, so
        /// changing one means changing the other.
        /// </summary>
        public const ushort TypeId = 12035;

        #endregion

        #region Public properties

        /// <summary>
        /// Lets code holding a DeviceValueType tell this type apart from the other types here,
        /// which report 12034, 12036, 12037 and 60248.
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return 12035;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns the same constant for every instance. This keeps it consistent with Equals,
        /// since instances that compare equal always share a hash code whatever their field values.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Takes the field-by-field path only when the runtime type is exactly ProcessInfo, so a
        /// subclass instance falls through to base.Equals. The fields are compared in declaration
        /// order, and the first mismatch returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            ProcessInfo toCompareTo;
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(ProcessInfo))
            {
                toCompareTo = (ProcessInfo)obj;
                if (!processId.Equals(toCompareTo.processId))
                {
                    return false;
                }
                if (!processName.Equals(toCompareTo.processName))
                {
                    return false;
                }
                return true;
            }
            // Reached for any non-null object whose runtime type is not exactly ProcessInfo,
            // including subclasses of it.
            return base.Equals(obj);
        }

        /// <summary>
        /// Casts to object so the null tests compare references; using == on ProcessInfo here would
        /// call this operator again and recurse without end.
        /// </summary>
        public static bool operator ==(ProcessInfo a, ProcessInfo b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }
            // With a null and b non-null the result is false. When a is non-null, a null b reaches
            // Equals, which returns false for it.
            if ((object)a == null)
            {
                return false;
            }
            return (a.Equals(b));
        }

        /// <summary>
        /// Defined as the negation of == so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(ProcessInfo a, ProcessInfo b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the id and then the name. ParseBinaryStream reads them in this order, so
        /// reordering only one side shifts every later field onto the wrong bytes.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                processId.ToBinaryStream(writer);
                processName.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Mirrors ToBinaryStream: the id first, then the name, each filled in place through the
        /// out parameter of Globals.UnPack.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out processId);
                Globals.UnPack(reader, out processName);
                // Reached only after both reads return, so Parsed means the whole record was read.
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Marks the object as failed before rethrowing. A field read before the failure
                // keeps its new value, so a Failed object can hold a mix of new and old data.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
        #endregion

        #region Private members

        private TU32 processId;
        private TStringA processName;

        #endregion
    }
}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Pairs an interface number with a function number, both TU8. On the wire they appear as the
    /// interface byte value followed by the function value.
    /// </summary>
    [DataAttribute]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FunctionRequestInfo : DeviceValueType
    {
        #region Enums

        #endregion

        #region Constructors

        /// <summary>
        /// Starts both fields as empty TU8 instances so Equals and ToBinaryStream have objects to
        /// call into.
        /// </summary>
        public FunctionRequestInfo()
        {
            fInterface = new TU8();
            functionId = new TU8();
        }

        /// <summary>
        /// Assigns the arguments directly; nulls are not replaced with defaults.
        /// </summary>
        public FunctionRequestInfo(TU8 fInterface, TU8 functionId)
        {
            this.fInterface = fInterface;
            this.functionId = functionId;
        }

        #endregion

        #region Public members

        [Description("Interface")]
        public TU8 FInterface
        {
            get { return fInterface; }
            set { fInterface = value; }
        }

        [Description("Function number.")]
        public TU8 FunctionId
        {
            get { return functionId; }
            set { functionId = value; }
        }

        #endregion

        #region Protected members

        /// <summary>
        /// Must match the literal in Type_Id below.
        /// </summary>
        public const ushort TypeId = 12034;

        #endregion

        #region Public properties

        public override ushort Type_Id
        {
            get
            {
                return 12034;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Constant hash for every instance, consistent with Equals for any field values.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares fInterface before functionId, and only for objects whose runtime type is
        /// exactly FunctionRequestInfo; other types go to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            FunctionRequestInfo toCompareTo;
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(FunctionRequestInfo))
            {
                toCompareTo = (FunctionRequestInfo)obj;
                if (!fInterface.Equals(toCompareTo.fInterface))
                {
                    return false;
                }
                if (!functionId.Equals(toCompareTo.functionId))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// The reference null checks go through object so this operator is not re-entered.
        /// </summary>
        public static bool operator ==(FunctionRequestInfo a, FunctionRequestInfo b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }
            if ((object)a == null)
            {
                return false;
            }
            return (a.Equals(b));
        }

        public static bool operator !=(FunctionRequestInfo a, FunctionRequestInfo b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The wire order is fInterface, then functionId, and ParseBinaryStream depends on it.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                fInterface.ToBinaryStream(writer);
                functionId.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads in the order ToBinaryStream writes, then sets Parsed on success or Failed on any
        /// exception, which it then rethrows.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out fInterface);
                Globals.UnPack(reader, out functionId);
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
        #endregion

        #region Private members

        private TU8 fInterface;
        private TU8 functionId;

        #endregion
    }
}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Holds a device id as an array of TU8 bytes together with a text describing what kind of
    /// device it is.
    /// </summary>
    [DataAttribute]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OneWireId : DeviceValueType
    {
        #region Enums

        #endregion

        #region Constructors

        public OneWireId()
        {
            idBytes = new TArray<TU8>();
            // The placeholder text is a real value: it takes part in Equals and is serialized like
            // any other string, so a default instance writes "Not set!" to the stream.
            devInfo = new TStringA("Not set!");
        }

        /// <summary>
        /// Keeps references to the given array and string; no length or content checks are made on
        /// the id bytes.
        /// </summary>
        public OneWireId(TArray<TU8> idBytes, TStringA devInfo)
        {
            this.idBytes = idBytes;
            this.devInfo = devInfo;
        }

        #endregion

        #region Public members

        /// <summary>
        /// Converts between the TU8[] seen by callers and the TArray&lt;TU8&gt; field through
        /// explicit casts in both directions. What those conversions do is defined by TArray.
        /// </summary>
        [Description(null)]
        public TU8[] IdBytes
        {
            get { return (TU8[])idBytes; }
            set { idBytes = (TArray<TU8>)value; }
        }

        [Description("To indicate type of OneWire device.")]
        public TStringA DevInfo
        {
            get { return devInfo; }
            set { devInfo = value; }
        }

        #endregion

        #region Protected members

        /// <summary>
        /// Must equal the literal returned by Type_Id.
        /// </summary>
        public const ushort TypeId = 12036;

        #endregion

        #region Public properties

        public override ushort Type_Id
        {
            get
            {
                return 12036;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Same constant for every instance, so equal instances always hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Whether two ids match depends on how TArray&lt;TU8&gt; defines Equals for idBytes.
        /// devInfo is compared only when the arrays are found equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            OneWireId toCompareTo;
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(OneWireId))
            {
                toCompareTo = (OneWireId)obj;
                if (!idBytes.Equals(toCompareTo.idBytes))
                {
                    return false;
                }
                if (!devInfo.Equals(toCompareTo.devInfo))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(OneWireId a, OneWireId b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }
            if ((object)a == null)
            {
                return false;
            }
            return (a.Equals(b));
        }

        public static bool operator !=(OneWireId a, OneWireId b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the TArray first, then the device text; TArray's own ToBinaryStream sets how the
        /// array and its length are laid out.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                idBytes.ToBinaryStream(writer);
                devInfo.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The array comes back through Globals.UnPack into a TArray&lt;TU8&gt; and then the text.
        /// Parsed records success or failure as in the other types here.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out idBytes);
                Globals.UnPack(reader, out devInfo);
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
        #endregion

        #region Private members

        private TArray<TU8> idBytes;
        private TStringA devInfo;

        #endregion
    }
}
namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Holds fifteen identity fields of a one-wire device: part and serial numbers, revisions,
    /// manufacturing id and date, part name, production and spare flags, memory map revision,
    /// hardware increment, PCB and PCBA revisions and an interface number.
    /// </summary>
    [DataAttribute]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OneWireGenericDataV2 : DeviceValueType
    {
        #region Constructors

        /// <summary>
        /// Numbers start at 0 and hwRevision, manufacturingId and partName at "-". The flags,
        /// pcbRev, pcbaRev and hwInterface start from their types' parameterless constructors.
        /// </summary>
        public OneWireGenericDataV2()
        {
            partNumber = new TU32(0u);
            serialNumber = new TU32(0u);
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
        /// The parameters follow field order, which is also the serialization order used by
        /// ToBinaryStream.
        /// </summary>
        public OneWireGenericDataV2(TU32 partNumber, TU32 serialNumber, TStringA hwRevision, TStringA manufacturingId, TU8 manufacturingDateYear, TU8 manufacturingDateMonth, TU8 manufacturingDateDay, TStringA partName, TBool flagProductionPart, TBool flagSparePart, TU8 formatRevision, TU8 hwIncrement, TStringA pcbRev, TStringA pcbaRev, TU8 hwInterface)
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

        #region Public members

        /// <summary>
        /// "8 digits" describes the expected value; the TU32 itself enforces no digit count.
        /// </summary>
        [Description("8 digits")]
        public TU32 PartNumber
        {
            get { return partNumber; }
            set { partNumber = value; }
        }

        [Description("6 digits")]
        public TU32 SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        /// <summary>
        /// The class stores, compares and serializes this field whatever FormatRevision holds.
        /// Deciding which revision fields apply is left to the code reading them.
        /// </summary>
        [Description("Only used by FormatRevision==0, 1 character + 2 digits (ex. A00)")]
        public TStringA HwRevision
        {
            get { return hwRevision; }
            set { hwRevision = value; }
        }

        [Description("8 characters")]
        public TStringA ManufacturingId
        {
            get { return manufacturingId; }
            set { manufacturingId = value; }
        }

        /// <summary>
        /// Holds only two digits, so the century is not stored here.
        /// </summary>
        [Description("2 digits year")]
        public TU8 ManufacturingDateYear
        {
            get { return manufacturingDateYear; }
            set { manufacturingDateYear = value; }
        }

        /// <summary>
        /// Month numbering starts at 1, so a value of 0, as set by the default constructor, names
        /// no month.
        /// </summary>
        [Description("2 digits month. 1 = January")]
        public TU8 ManufacturingDateMonth
        {
            get { return manufacturingDateMonth; }
            set { manufacturingDateMonth = value; }
        }

        [Description("2 digits day")]
        public TU8 ManufacturingDateDay
        {
            get { return manufacturingDateDay; }
            set { manufacturingDateDay = value; }
        }

        [Description("5 characters")]
        public TStringA PartName
        {
            get { return partName; }
            set { partName = value; }
        }

        [Description(null)]
        public TBool FlagProductionPart
        {
            get { return flagProductionPart; }
            set { flagProductionPart = value; }
        }

        [Description(null)]
        public TBool FlagSparePart
        {
            get { return flagSparePart; }
            set { flagSparePart = value; }
        }

        /// <summary>
        /// Described as 4 bits but held in a full TU8; no masking or range check happens in this
        /// class, so any byte value is written as given.
        /// </summary>
        [Description("Revision of this memory map (4 bits)")]
        public TU8 FormatRevision
        {
            get { return formatRevision; }
            set { formatRevision = value; }
        }

        [Description("Only used by FormatRevision==0, 2 digits")]
        public TU8 HwIncrement
        {
            get { return hwIncrement; }
            set { hwIncrement = value; }
        }

        /// <summary>
        /// Like HwRevision, this field is always serialized. With FormatRevision 0 it is still
        /// written, holding whatever value it has.
        /// </summary>
        [Description("Only used by FormatRevision>=1, 1 character + 2 digits (ex. A01)")]
        public TStringA PcbRev
        {
            get { return pcbRev; }
            set { pcbRev = value; }
        }

        [Description("Only used by FormatRevision>=1, 1 character + 2 digits (ex. R04)")]
        public TStringA PcbaRev
        {
            get { return pcbaRev; }
            set { pcbaRev = value; }
        }
        
        /// <summary>
        /// An interface number that, unlike the other numeric fields, is set through TU8's
        /// parameterless constructor by default.
        /// </summary>
        [Description(null)]
        public TU8 HwInterface
        {
            get { return hwInterface; }
            set { hwInterface = value; }
        }
        #endregion

        #region Protected members

        /// <summary>
        /// Must equal the literal returned by Type_Id.
        /// </summary>
        public const ushort TypeId = 12037;

        #endregion

        #region Public properties

        public override ushort Type_Id
        {
            get
            {
                return 12037;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Constant for every instance, so equal instances always share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Checks all fifteen fields in declaration order and stops at the first difference. Fields
        /// that the current FormatRevision does not use still count, so two records differing only
        /// in such a field compare unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            OneWireGenericDataV2 toCompareTo;
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(OneWireGenericDataV2))
            {
                toCompareTo = (OneWireGenericDataV2)obj;
                if (!partNumber.Equals(toCompareTo.partNumber))
                {
                    return false;
                }
                if (!serialNumber.Equals(toCompareTo.serialNumber))
                {
                    return false;
                }
                if (!hwRevision.Equals(toCompareTo.hwRevision))
                {
                    return false;
                }
                if (!manufacturingId.Equals(toCompareTo.manufacturingId))
                {
                    return false;
                }
                if (!manufacturingDateYear.Equals(toCompareTo.manufacturingDateYear))
                {
                    return false;
                }
                if (!manufacturingDateMonth.Equals(toCompareTo.manufacturingDateMonth))
                {
                    return false;
                }
                if (!manufacturingDateDay.Equals(toCompareTo.manufacturingDateDay))
                {
                    return false;
                }
                if (!partName.Equals(toCompareTo.partName))
                {
                    return false;
                }
                if (!flagProductionPart.Equals(toCompareTo.flagProductionPart))
                {
                    return false;
                }
                if (!flagSparePart.Equals(toCompareTo.flagSparePart))
                {
                    return false;
                }
                if (!formatRevision.Equals(toCompareTo.formatRevision))
                {
                    return false;
                }
                if (!hwIncrement.Equals(toCompareTo.hwIncrement))
                {
                    return false;
                }
                if (!pcbRev.Equals(toCompareTo.pcbRev))
                {
                    return false;
                }
                if (!pcbaRev.Equals(toCompareTo.pcbaRev))
                {
                    return false;
                }
                if (!hwInterface.Equals(toCompareTo.hwInterface))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Null handling goes through object references so the operator does not call itself.
        /// </summary>
        public static bool operator ==(OneWireGenericDataV2 a, OneWireGenericDataV2 b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }
            if ((object)a == null)
            {
                return false;
            }
            return (a.Equals(b));
        }

        public static bool operator !=(OneWireGenericDataV2 a, OneWireGenericDataV2 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes all fifteen fields in declaration order regardless of FormatRevision. For
        /// example, with FormatRevision 1, hwRevision and hwIncrement are still written, in third
        /// and twelfth place.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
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
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the fifteen fields in exactly the order ToBinaryStream writes them; inserting or
        /// moving a field means changing both methods together.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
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
                // Set only once the last field, hwInterface, has been read.
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // A failure part way through leaves the fields read so far replaced and the rest
                // unchanged, so the object holds a mix until the next successful parse.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
        #endregion

        #region Private members

        private TU32 partNumber;
        private TU32 serialNumber;
        private TStringA hwRevision;
        private TStringA manufacturingId;
        private TU8 manufacturingDateYear;
        private TU8 manufacturingDateMonth;
        private TU8 manufacturingDateDay;
        private TStringA partName;
        private TBool flagProductionPart;
        private TBool flagSparePart;
        private TU8 formatRevision;
        private TU8 hwIncrement;
        private TStringA pcbRev;
        private TStringA pcbaRev;
        private TU8 hwInterface;

        #endregion
    }
}
namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Holds one channel reading: high and low alert flags, which channel it came from, the raw
    /// reading, the converted value, a name and a unit label for the value.
    /// </summary>
    [DataAttribute]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Ad7997ChannelData : DeviceValueType
    {
        #region Enums

        #endregion

        #region Constructors

        public Ad7997ChannelData()
        {
            alertedHigh = new TBool();
            alertedLow = new TBool();
            // Ad7997Channel is an enum rather than a wrapper type, so it gets a member value
            // instead of a new instance.
            channel = Ad7997Channel.Vin1;
            rawValue = new TU16();
            value = new TD64();
            name = new TStringA();
            unitLabel = new TStringA();
        }

        /// <summary>
        /// The arguments are stored in field order, which is also the order used on the wire.
        /// </summary>
        public Ad7997ChannelData(TBool alertedHigh, TBool alertedLow, Ad7997Channel channel, TU16 rawValue, TD64 value, TStringA name, TStringA unitLabel)
        {
            this.alertedHigh = alertedHigh;
            this.alertedLow = alertedLow;
            this.channel = channel;
            this.rawValue = rawValue;
            this.value = value;
            this.name = name;
            this.unitLabel = unitLabel;
        }

        #endregion

        #region Public members

        [Description("This channel has alerted for high level.")]
        public TBool AlertedHigh
        {
            get { return alertedHigh; }
            set { alertedHigh = value; }
        }

        [Description("This channel has alerted for low level.")]
        public TBool AlertedLow
        {
            get { return alertedLow; }
            set { alertedLow = value; }
        }

        [Description("From which channel this data is read.")]
        public Ad7997Channel Channel
        {
            get { return channel; }
            set { channel = value; }
        }

        [Description("The digital read value from channel.")]
        public TU16 RawValue
        {
            get { return rawValue; }
            set { rawValue = value; }
        }

        /// <summary>
        /// The conversion from RawValue into this value is not performed by this class; it only
        /// stores and carries both.
        /// </summary>
        [Description("The value converted to suitable unit, i.e. mV, mA, C.")]
        public TD64 Value
        {
            // Inside the getter, value names the field.
            get { return value; }
            // Inside the setter, value is the implicit parameter, so this.value is needed to reach
            // the field of the same name.
            set { this.value = value; }
        }

        [Description(null)]
        public TStringA Name
        {
            get { return name; }
            set { name = value; }
        }

        [Description("A string with a nice unit label fitting the \"Value\" member.")]
        public TStringA UnitLabel
        {
            get { return unitLabel; }
            set { unitLabel = value; }
        }
        #endregion

        #region Protected members

        /// <summary>
        /// Must equal the literal returned by Type_Id.
        /// </summary>
        public const ushort TypeId = 60248;

        #endregion

        #region Public properties

        public override ushort Type_Id
        {
            get
            {
                return 60248;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Constant for every instance, consistent with the field-by-field Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares the flags, channel, raw value, converted value, name and unit label in that
        /// order for exact Ad7997ChannelData instances only.
        /// </summary>
        public override bool Equals(object obj)
        {
            Ad7997ChannelData toCompareTo;
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(Ad7997ChannelData))
            {
                toCompareTo = (Ad7997ChannelData)obj;
                if (!alertedHigh.Equals(toCompareTo.alertedHigh))
                {
                    return false;
                }
                if (!alertedLow.Equals(toCompareTo.alertedLow))
                {
                    return false;
                }
                // channel is an enum, so this compares the enum values and not references to
                // wrapper objects.
                if (!channel.Equals(toCompareTo.channel))
                {
                    return false;
                }
                if (!rawValue.Equals(toCompareTo.rawValue))
                {
                    return false;
                }
                // TD64 equality is defined by that type; whether it tolerates rounding differences
                // is not decided here.
                if (!value.Equals(toCompareTo.value))
                {
                    return false;
                }
                if (!name.Equals(toCompareTo.name))
                {
                    return false;
                }
                if (!unitLabel.Equals(toCompareTo.unitLabel))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Reference checks through object avoid recursing into this operator.
        /// </summary>
        public static bool operator ==(Ad7997ChannelData a, Ad7997ChannelData b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }
            if ((object)a == null)
            {
                return false;
            }
            return (a.Equals(b));
        }

        public static bool operator !=(Ad7997ChannelData a, Ad7997ChannelData b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                alertedHigh.ToBinaryStream(writer);
                alertedLow.ToBinaryStream(writer);
                // The channel is written through CalrivoSerializeRoot.WriteEnum rather than a
                // ToBinaryStream call, so its encoding is set there. ReadEnum in ParseBinaryStream
                // must use the matching form.
                CalrivoSerializeRoot.WriteEnum<Ad7997Channel>(channel, writer);
                rawValue.ToBinaryStream(writer);
                value.ToBinaryStream(writer);
                name.ToBinaryStream(writer);
                unitLabel.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the alert flags, then the channel enum, then the remaining fields, matching the
        /// write order in ToBinaryStream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out alertedHigh);
                Globals.UnPack(reader, out alertedLow);
                // The ReadEnum result is cast back to Ad7997Channel before assignment, unlike the
                // other fields, which are filled through Globals.UnPack.
                channel = (Ad7997Channel)CalrivoSerializeRoot.ReadEnum<Ad7997Channel>(reader);
                Globals.UnPack(reader, out rawValue);
                Globals.UnPack(reader, out value);
                Globals.UnPack(reader, out name);
                Globals.UnPack(reader, out unitLabel);
                // Reached only after all seven fields have been read.
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values when the exception is
                // rethrown.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
        #endregion

        #region Private members

        private TBool alertedHigh;
        private TBool alertedLow;
        /// <summary>
        /// The only field here that is not a wrapper type, which is why it is serialized through
        /// WriteEnum and ReadEnum.
        /// </summary>
        private Ad7997Channel channel;
        private TU16 rawValue;
        /// <summary>
        /// Shares the name value with the setter's implicit parameter, which is why the Value
        /// setter qualifies it with this.
        /// </summary>
        private TD64 value;
        private TStringA name;
        private TStringA unitLabel;

        #endregion
    }
}
