/*
 * Holds a status snapshot of 23 fields as a DeviceValueType that reports TypeId through Type_Id.
 * The fields fall into a general block, a memory-register block and two per-DAC blocks.
 * ToBinaryStream and ParseBinaryStream walk all 23 fields in one fixed order. Most fields
 * serialize themselves, the three enum fields go through CalrivoSerializeRoot.WriteEnum and
 * ReadEnum, and the two arrays go through TArray. Equals compares every field in that same order,
 * and the == and != operators delegate to it after handling null and identical references. Adding
 * or moving a field means changing both constructors, Equals and both stream methods together.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Xml.Serialization;
using Brimeto.Sally.EdmTest;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand this object into its 23 properties.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SaraFpgaStatus : DeviceValueType
    {
        /// <summary>
        /// Returned by Type_Id; the other value types in this namespace each use a different
        /// constant.
        /// </summary>
        public const UInt16 TypeId = 0x2C02;
        #region Fields
        /// <summary>
        /// This is the general block. Declaration order here matches the wire order used by
        /// ToBinaryStream and ParseBinaryStream.
        /// </summary>
        TU32 spiLoopRegOut;
        TU32 fwVersion;
        /// <summary>
        /// Stored as a TArray but exposed through the StatusFlags property as a plain array.
        /// </summary>
        TArray<SaraStatusFlag> statusFlags;
        /// <summary>
        /// This is the memory-register block. It holds one plain enum, memRegDacSwitch, which is
        /// serialized through the enum helpers instead of ToBinaryStream.
        /// </summary>
        TU32 memRegStartAddress;
        RfeFpgaDac memRegDacSwitch;
        TBool memRegWriteEnabled;
        TU32 memRegNumberOfLastWrites;
        TArray<TU16> lastWrittenData;
        /// <summary>
        /// This is the DAC 1 block. It includes the only trigger-offset field, dacTriggOffset,
        /// which sits after dac1Running in every ordered list.
        /// </summary>
        TU32 dac1TableSize;
        SaraFpgaDacMode dac1Mode;
        TBool dac1Running;
        TU32 dacTriggOffset;
        TU32 dac1FixStart;
        TU32 dac1NumberOfTables;
        TU32 dac1End;
        TU32 dac1SingleTableIndex;
        /// <summary>
        /// This is the DAC 2 block. It mirrors the DAC 1 block except that it has no trigger-offset
        /// field.
        /// </summary>
        TU32 dac2TableSize;
        SaraFpgaDacMode dac2Mode;
        TBool dac2Running;
        TU32 dac2FixStart;
        TU32 dac2NumberOfTables;
        TU32 dac2End;
        TU32 dac2SingleTableIndex;
        #endregion
        #region constructors...
        public SaraFpgaStatus()
        {
            spiLoopRegOut = new TU32();
            fwVersion = new TU32();
            // Both arrays start as empty TArray instances rather than null, so Equals and
            // ToBinaryStream can use them on a default-constructed object.
            statusFlags = new TArray<SaraStatusFlag>();
            memRegStartAddress = new TU32();
            // Enums cannot be new-ed like the wrapper types, so each of the three enum fields gets
            // an explicit named starting value.
            memRegDacSwitch = RfeFpgaDac.DisableDac1_DisableDac2;
            memRegWriteEnabled = new TBool();
            memRegNumberOfLastWrites = new TU32();
            lastWrittenData = new TArray<TU16>();
            dac1TableSize = new TU32();
            // Both DAC modes start as Ac.
            dac1Mode = SaraFpgaDacMode.Ac;
            dac1Running = new TBool();
            dacTriggOffset = new TU32();
            dac1FixStart = new TU32();
            dac1NumberOfTables = new TU32();
            dac1End = new TU32();
            dac1SingleTableIndex = new TU32();
            dac2TableSize = new TU32();
            dac2Mode = SaraFpgaDacMode.Ac;
            dac2Running = new TBool();
            dac2FixStart = new TU32();
            dac2NumberOfTables = new TU32();
            dac2End = new TU32();
            dac2SingleTableIndex = new TU32();
        }
        /// <summary>
        /// The parameter order is the same as the wire order, which makes it easy to check against
        /// ToBinaryStream.
        /// </summary>
        public SaraFpgaStatus( TU32 spiLoopRegOut, TU32 fwVersion, TArray<SaraStatusFlag> statusFlags, TU32 memRegStartAddress, RfeFpgaDac memRegDacSwitch, TBool memRegWriteEnabled, TU32 memRegNumberOfLastWrites, TArray<TU16> lastWrittenData, TU32 dac1TableSize, SaraFpgaDacMode dac1Mode, TBool dac1Running, TU32 dacTriggOffset, TU32 dac1FixStart, TU32 dac1NumberOfTables, TU32 dac1End, TU32 dac1SingleTableIndex, TU32 dac2TableSize, SaraFpgaDacMode dac2Mode, TBool dac2Running, TU32 dac2FixStart, TU32 dac2NumberOfTables, TU32 dac2End, TU32 dac2SingleTableIndex )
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
        #region properties
        [Description("")]
        public TU32 SpiLoopRegOut
        {
            get { return this.spiLoopRegOut; }
            set { this.spiLoopRegOut = value; }
        }
        [Description("")]
        public TU32 FwVersion
        {
            get { return this.fwVersion; }
            set { this.fwVersion = value; }
        }
        [Description("")]
        public SaraStatusFlag[] StatusFlags
        {
            // The property type is SaraStatusFlag[] while the field is TArray<SaraStatusFlag>, so
            // this getter and setter compile only through conversions that TArray defines in both
            // directions.
            get { return this.statusFlags; }
            set { this.statusFlags = value; }
        }
        [Description("")]
        public TU32 MemRegStartAddress
        {
            get { return this.memRegStartAddress; }
            set { this.memRegStartAddress = value; }
        }
        [Description("")]
        public RfeFpgaDac MemRegDacSwitch
        {
            get { return this.memRegDacSwitch; }
            set { this.memRegDacSwitch = value; }
        }
        [Description("")]
        public TBool MemRegWriteEnabled
        {
            get { return this.memRegWriteEnabled; }
            set { this.memRegWriteEnabled = value; }
        }
        [Description("")]
        public TU32 MemRegNumberOfLastWrites
        {
            get { return this.memRegNumberOfLastWrites; }
            set { this.memRegNumberOfLastWrites = value; }
        }
        [Description("")]
        public TU16[] LastWrittenData
        {
            // Converts between TU16[] and TArray<TU16> in the same way as StatusFlags.
            get { return this.lastWrittenData; }
            set { this.lastWrittenData = value; }
        }
        [Description("")]
        public TU32 Dac1TableSize
        {
            get { return this.dac1TableSize; }
            set { this.dac1TableSize = value; }
        }
        [Description("")]
        public SaraFpgaDacMode Dac1Mode
        {
            get { return this.dac1Mode; }
            set { this.dac1Mode = value; }
        }
        [Description("")]
        public TBool Dac1Running
        {
            get { return this.dac1Running; }
            set { this.dac1Running = value; }
        }
        [Description("")]
        public TU32 DacTriggOffset
        {
            get { return this.dacTriggOffset; }
            set { this.dacTriggOffset = value; }
        }
        [Description("")]
        public TU32 Dac1FixStart
        {
            get { return this.dac1FixStart; }
            set { this.dac1FixStart = value; }
        }
        [Description("")]
        public TU32 Dac1NumberOfTables
        {
            get { return this.dac1NumberOfTables; }
            set { this.dac1NumberOfTables = value; }
        }
        [Description("")]
        public TU32 Dac1End
        {
            get { return this.dac1End; }
            set { this.dac1End = value; }
        }
        [Description("")]
        public TU32 Dac1SingleTableIndex
        {
            get { return this.dac1SingleTableIndex; }
            set { this.dac1SingleTableIndex = value; }
        }
        [Description("")]
        public TU32 Dac2TableSize
        {
            get { return this.dac2TableSize; }
            set { this.dac2TableSize = value; }
        }
        [Description("")]
        public SaraFpgaDacMode Dac2Mode
        {
            get { return this.dac2Mode; }
            set { this.dac2Mode = value; }
        }
        [Description("")]
        public TBool Dac2Running
        {
            get { return this.dac2Running; }
            set { this.dac2Running = value; }
        }
        [Description("")]
        public TU32 Dac2FixStart
        {
            get { return this.dac2FixStart; }
            set { this.dac2FixStart = value; }
        }
        [Description("")]
        public TU32 Dac2NumberOfTables
        {
            get { return this.dac2NumberOfTables; }
            set { this.dac2NumberOfTables = value; }
        }
        [Description("")]
        public TU32 Dac2End
        {
            get { return this.dac2End; }
            set { this.dac2End = value; }
        }
        [Description("")]
        public TU32 Dac2SingleTableIndex
        {
            get { return this.dac2SingleTableIndex; }
            set { this.dac2SingleTableIndex = value; }
        }
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }
        #endregion
        #region Non-Vital Functions

        /// <summary>
        /// A constant hash stays consistent with the field-based Equals while every field remains
        /// settable.
        /// </summary>
        public override int GetHashCode() { return 0; }

        /// <summary>Compare this type to an object</summary>
        /// <param name="obj"></param>
        /// <returns>
        /// SaraFpgaStatus: field by field comparison<br/>
        /// otherwise base.Equals()
        /// </returns>
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an exact SaraFpgaStatus is compared field by field; a derived instance goes to
            // base.Equals.
            if (obj.GetType() == typeof(SaraFpgaStatus))
            {
                SaraFpgaStatus rhs = (SaraFpgaStatus)obj;
                // start field by field comparison
                if (!spiLoopRegOut.Equals(rhs.spiLoopRegOut))
                {
                    return false;
                }
                if (!fwVersion.Equals(rhs.fwVersion))
                {
                    return false;
                }
                // Array equality is whatever TArray.Equals defines.
                if (!statusFlags.Equals(rhs.statusFlags))
                {
                    return false;
                }
                if (!memRegStartAddress.Equals(rhs.memRegStartAddress))
                {
                    return false;
                }
                // Enum fields are compared by value with != because they are plain enums, not
                // wrapper objects.
                if (memRegDacSwitch != rhs.memRegDacSwitch)
                {
                    return false;
                }
                if (!memRegWriteEnabled.Equals(rhs.memRegWriteEnabled))
                {
                    return false;
                }
                if (!memRegNumberOfLastWrites.Equals(rhs.memRegNumberOfLastWrites))
                {
                    return false;
                }
                if (!lastWrittenData.Equals(rhs.lastWrittenData))
                {
                    return false;
                }
                if (!dac1TableSize.Equals(rhs.dac1TableSize))
                {
                    return false;
                }
                // Checks stop at the first mismatch. For example, two snapshots that differ only
                // in dac1Mode pass the first nine checks and return false here.
                if (dac1Mode != rhs.dac1Mode)
                {
                    return false;
                }
                if (!dac1Running.Equals(rhs.dac1Running))
                {
                    return false;
                }
                if (!dacTriggOffset.Equals(rhs.dacTriggOffset))
                {
                    return false;
                }
                if (!dac1FixStart.Equals(rhs.dac1FixStart))
                {
                    return false;
                }
                if (!dac1NumberOfTables.Equals(rhs.dac1NumberOfTables))
                {
                    return false;
                }
                if (!dac1End.Equals(rhs.dac1End))
                {
                    return false;
                }
                if (!dac1SingleTableIndex.Equals(rhs.dac1SingleTableIndex))
                {
                    return false;
                }
                if (!dac2TableSize.Equals(rhs.dac2TableSize))
                {
                    return false;
                }
                if (dac2Mode != rhs.dac2Mode)
                {
                    return false;
                }
                if (!dac2Running.Equals(rhs.dac2Running))
                {
                    return false;
                }
                if (!dac2FixStart.Equals(rhs.dac2FixStart))
                {
                    return false;
                }
                if (!dac2NumberOfTables.Equals(rhs.dac2NumberOfTables))
                {
                    return false;
                }
                if (!dac2End.Equals(rhs.dac2End))
                {
                    return false;
                }
                // The last of the 23 checks; getting past it means every field matched.
                if (!dac2SingleTableIndex.Equals(rhs.dac2SingleTableIndex))
                {
                    return false;
                }
            }
            else
            {
                return base.Equals(obj);
            }
            return true;
        }

        // statics
        public static bool operator ==(SaraFpgaStatus a, SaraFpgaStatus b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
            // Both references are distinct and non-null here. The (object) casts above stop the
            // null checks from recursing into this operator.
            return a.Equals(b);
        }
        public static bool operator !=(SaraFpgaStatus a, SaraFpgaStatus b)
        {
            // Defined as the negation of == so both operators always agree.
            return !(a == b);
        }
        #endregion
        #region Serialize/Parse
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The 23 writes below define the binary layout, and ParseBinaryStream must read in
                // exactly this order.
                spiLoopRegOut.ToBinaryStream(writer);
                fwVersion.ToBinaryStream(writer);
                // The array writes itself through TArray, including whatever length information
                // that type emits.
                statusFlags.ToBinaryStream(writer);
                memRegStartAddress.ToBinaryStream(writer);
                // Enums have no ToBinaryStream of their own, so the shared helper writes them,
                // with the enum type given explicitly.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(memRegDacSwitch, writer);
                memRegWriteEnabled.ToBinaryStream(writer);
                memRegNumberOfLastWrites.ToBinaryStream(writer);
                lastWrittenData.ToBinaryStream(writer);
                dac1TableSize.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<SaraFpgaDacMode>(dac1Mode, writer);
                dac1Running.ToBinaryStream(writer);
                // The trigger offset is written between dac1Running and dac1FixStart, inside the
                // DAC 1 block.
                dacTriggOffset.ToBinaryStream(writer);
                dac1FixStart.ToBinaryStream(writer);
                dac1NumberOfTables.ToBinaryStream(writer);
                dac1End.ToBinaryStream(writer);
                dac1SingleTableIndex.ToBinaryStream(writer);
                // The DAC 2 block follows directly, with no trigger-offset entry.
                dac2TableSize.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<SaraFpgaDacMode>(dac2Mode, writer);
                dac2Running.ToBinaryStream(writer);
                dac2FixStart.ToBinaryStream(writer);
                dac2NumberOfTables.ToBinaryStream(writer);
                dac2End.ToBinaryStream(writer);
                dac2SingleTableIndex.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each read mirrors the write with the same position in ToBinaryStream; a mismatch
                // shifts every later field.
                Globals.UnPack(reader, out spiLoopRegOut);
                Globals.UnPack(reader, out fwVersion);
                Globals.UnPack(reader, out statusFlags);
                Globals.UnPack(reader, out memRegStartAddress);
                // Enums are read through ReadEnum with the same type argument used by WriteEnum.
                memRegDacSwitch = (CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader));
                Globals.UnPack(reader, out memRegWriteEnabled);
                Globals.UnPack(reader, out memRegNumberOfLastWrites);
                Globals.UnPack(reader, out lastWrittenData);
                Globals.UnPack(reader, out dac1TableSize);
                dac1Mode = (CalrivoSerializeRoot.ReadEnum<SaraFpgaDacMode>(reader));
                Globals.UnPack(reader, out dac1Running);
                // Must stay between dac1Running and dac1FixStart to match the write order.
                Globals.UnPack(reader, out dacTriggOffset);
                Globals.UnPack(reader, out dac1FixStart);
                Globals.UnPack(reader, out dac1NumberOfTables);
                Globals.UnPack(reader, out dac1End);
                Globals.UnPack(reader, out dac1SingleTableIndex);
                Globals.UnPack(reader, out dac2TableSize);
                // Read at the same position in the DAC 2 block as WriteEnum used for dac2Mode.
                dac2Mode = (CalrivoSerializeRoot.ReadEnum<SaraFpgaDacMode>(reader));
                Globals.UnPack(reader, out dac2Running);
                Globals.UnPack(reader, out dac2FixStart);
                Globals.UnPack(reader, out dac2NumberOfTables);
                Globals.UnPack(reader, out dac2End);
                Globals.UnPack(reader, out dac2SingleTableIndex);
                // Set only after all 23 reads have returned.
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Records the failure, then rethrows the original exception to the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
}
