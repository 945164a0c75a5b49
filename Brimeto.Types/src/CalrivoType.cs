/*
 * Wraps each fixed-width integer from 8 to 64 bits, signed and unsigned, in a mutable reference
 * type that can write itself to a BinaryWriter, read itself back from a BinaryReader, and parse
 * itself from text. CalrivoType holds the encoded width, which each subclass constructor sets
 * once, and inherits the Parsed status and the type id contract from DeviceValueType. A wrapper's
 * binary read stores the value and then marks the instance Complete, while ParseString and the
 * Value setter only replace the value. Equals, GetHashCode and the == operators compare the
 * wrapped number between instances of the same wrapper class, and implicit conversions let each
 * wrapper stand in for its primitive and back.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using Brimeto.Types.Devices;

#endregion

namespace Brimeto.Types
{
    /// <summary>
    /// Base for fixed-size wire values; m_nSizeInBytes is the encoded width in bytes.
    /// </summary>
    [DebuggerDisplay("Size = {m_nSizeInBytes}")]
    public abstract class CalrivoType : DeviceValueType, ICalrivoTypeSerialize
    {
        /// <summary>
        /// Width in bytes of the encoded value; the subclasses pass 1, 2, 4 or 8 to the
        /// constructor, and nothing in this file writes it after construction.
        /// </summary>
        protected long m_nSizeInBytes;

        /// <summary>
        /// Read-only view of m_nSizeInBytes, e.g. 4 for TU32 and TS32, which matches the number of
        /// bytes their ToBinaryStream writes.
        /// </summary>
        public long TypeSize
        {
            get { return m_nSizeInBytes; }
        }

        /// <summary>
        /// The CLR primitive that the subclass wraps and that its Value property returns, e.g.
        /// typeof(ushort) for TU16.
        /// </summary>
        public abstract Type SystemType { get; }

        #region Protected imps

        /// <summary>
        /// Writes a 7-bit variable-length length prefix; see Globals.WriteLength.
        /// </summary>
        protected void WriteLength(int length, BinaryWriter writer)
        {
            Globals.WriteLength(length, writer);
        }

        /// <summary>
        /// Reads a prefix written by WriteLength through the matching Globals.ReadLength, so the
        /// two must stay paired for a value to round-trip.
        /// </summary>
        protected int ReadLength(BinaryReader reader)
        {
            return Globals.ReadLength(reader);
        }

        #endregion

        /// <summary>
        /// Default does nothing; the integer types override it to parse and store the value.
        /// </summary>
        public virtual void ParseString(string sValue)
        {
        }

        /// <summary>
        /// Protected so that only subclasses construct it; only the width is set here, and Parsed
        /// keeps its default until a binary read completes.
        /// </summary>
        protected CalrivoType(long nSizeInBytes)
        {
            m_nSizeInBytes = nSizeInBytes;
        }
    }
    #region TU8

    /// <summary>
    /// Unsigned 8-bit value, encoded on the wire as one byte.
    /// </summary>
    [Data]
    [DebuggerDisplay("Value = {m_value}")]
    [TypeConverter(typeof (BrimetoConverter))]
    public class TU8 : CalrivoType, ICalrivoTypeParseString
    {
        /// <summary>
        /// Starts at 0, so a TU8 built without an argument holds 0 until a read, a parse or the
        /// Value setter changes it.
        /// </summary>
        protected byte m_value = 0;

        /// <summary>
        /// Width 1 matches the single byte that ToBinaryStream writes and ParseBinaryStream reads.
        /// </summary>
        public TU8() : base(1)
        {
        }

        public TU8(byte data) : base(1)
        {
            m_value = data;
        }

        /// <summary>
        /// Lets an int literal pick a constructor; keeps the low 8 bits like the int conversion.
        /// </summary>
        public TU8(int data) : this((byte) data)
        {
        }

        /// <summary>
        /// Copies the value and the size from the source; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public TU8(TU8 n) : base(n.TypeSize)
        {
            m_value = n.m_value;
        }

        #region Properties inherited from Devices.IValuesType

        /// <summary>
        /// Identifies this wrapper to the device layer; the number comes from a named constant in
        /// Globals, and each wrapper class returns its own constant.
        /// </summary>
        public override ushort Type_Id
        {
            get { return Globals.TypeId_TU8; }
        }

        #endregion

        public override Type SystemType
        {
            get { return typeof (byte); }
        }

        /// <summary>
        /// XmlSerializer writes this as an attribute named Value, and property grids hide it; the
        /// setter changes the number without touching Parsed.
        /// </summary>
        [Browsable(false), XmlAttribute(AttributeName = "Value")] public byte Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        #region Functions inherited from Brimeto.Data.IDataType

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // BinaryWriter.Write(byte) emits exactly one byte, so the wire width agrees with
            // TypeSize.
            writer.Write(m_value);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // ReadByte throws EndOfStreamException when the stream is exhausted; the next line is
            // then skipped, and Parsed keeps its earlier state.
            m_value = reader.ReadByte();
            // In this file only the binary reads set Parsed, so ParsedOk turns true through this
            // line or its counterparts in the other wrappers.
            Parsed = ParsedStatus.Complete;
        }

        #endregion

        /// <summary>
        /// Uses the current culture; null gives 0, and format or range errors become
        /// ArgumentException with the original as inner exception.
        /// </summary>
        public override void ParseString(string sValue)
        {
            try
            {
                // For example, "300" and "-1" throw OverflowException and "abc" throws
                // FormatException; because the assignment never runs, m_value keeps its old value
                // when a throw happens.
                m_value = Convert.ToByte(sValue);
            }
            catch (Exception ex)
            {
                // Both failure causes surface as one ArgumentException, and the inner exception
                // tells them apart.
                throw new ArgumentException("Could not parse the input string", ex);
            }
        }

        #region Overrides & Operator Overloads

        /// <summary>
        /// A null TU8 throws NullReferenceException here.
        /// </summary>
        public static implicit operator byte(TU8 other)
        {
            return other.m_value;
        }

        /// <summary>
        /// The cast keeps only the low 8 bits, e.g. 300 becomes 44 and -1 becomes 255.
        /// </summary>
        public static implicit operator TU8(int other)
        {
            return new TU8((byte) other);
        }

        /// <summary>
        /// Lets byte values be assigned directly; a new instance is created each time, so the
        /// result never aliases another TU8.
        /// </summary>
        public static implicit operator TU8(byte other)
        {
            return new TU8(other);
        }

        #endregion

        #region Static Functions

        public static TU8 FromBinaryStream(BinaryReader reader)
        {
            // Starts from a fresh width-1 instance so that the stream supplies the only value.
            var obj = new TU8();
            // The 1 passed as count does not matter, because the override reads one byte whatever
            // count is.
            obj.ParseBinaryStream(reader, 1);

            return obj;
        }

        #endregion

        /// <summary>
        /// Reference null checks avoid recursing into this operator; two nulls are equal.
        /// </summary>
        public static bool operator ==(TU8 a, TU8 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return true;
                else
                    return false;
            }
            else
                return a.Equals(b);
        }

        public static bool operator !=(TU8 a, TU8 b)
        {
            // Mirrors ==: exactly one null side gives true, and two non-null sides defer to
            // Equals.
            if ((object) a == null)
            {
                if ((object) b == null)
                    return false;
                else
                    return true;
            }
            else
                return !a.Equals(b);
        }

        #region Overrides of Object

        public override string ToString()
        {
            // Formats with the current culture, the same culture ParseString uses, so the text
            // parses back to the same value.
            return m_value.ToString();
        }


        /// <summary>
        /// Subclasses of TU8 pass the is check, so an instance of a subclass with the same value
        /// also counts as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Only another TU8 with the same value is equal; anything else falls back to reference
            // equality.
            if (obj is TU8)
                return this.m_value.Equals(((TU8)obj).m_value);
            else
                return base.Equals(obj);
        }


        public override int GetHashCode()
        {
            // Hashes the wrapped byte so that equal TU8 values hash alike, replacing the constant
            // hash inherited from DeviceValueType.
            return this.m_value.GetHashCode();
        }

        #endregion
    }

    #endregion

    #region TS8

    /// <summary>
    /// Signed 8-bit value, encoded on the wire as one byte in two's complement.
    /// </summary>
    [Data]
    [TypeConverter(typeof (BrimetoConverter))]
    [DebuggerDisplay("Value = {m_value}")]
    public class TS8 : CalrivoType, ICalrivoTypeParseString
    {
        /// <summary>
        /// Signed wrapped value in the range -128..127, 0 until it is set.
        /// </summary>
        protected sbyte m_value = 0;

        /// <summary>
        /// Width 1 as for TU8; TS8 has no int constructor or int conversion, so an int variable
        /// needs an explicit sbyte cast first.
        /// </summary>
        public TS8() : base(1)
        {
        }

        public TS8(sbyte data) : base(1)
        {
            m_value = data;
        }

        #region Properties inherited from Devices.IValuesType

        public override ushort Type_Id
        {
            get { return Globals.TypeId_TS8; }
        }

        #endregion

        public override Type SystemType
        {
            get { return typeof (sbyte); }
        }

        [Browsable(false), XmlAttribute(AttributeName = "Value")] public sbyte Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        #region Functions inherited from Brimeto.Data.IDataType

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Write(sbyte) stores the two's-complement bit pattern, e.g. -1 goes out as 0xFF and
            // -128 as 0x80.
            writer.Write(m_value);
        }

        /// <summary>
        /// The count argument is ignored; exactly one byte is read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Reads the byte back as signed, so 0xFF becomes -1, which reverses ToBinaryStream.
            m_value = reader.ReadSByte();
            Parsed = ParsedStatus.Complete;
        }

        #endregion

        /// <summary>
        /// Values outside -128..127 make Convert throw, which is rethrown as ArgumentException.
        /// </summary>
        public override void ParseString(string sValue)
        {
            try
            {
                // For example, "127" stores 127, "128" overflows and is rethrown, and null stores
                // 0.
                m_value = Convert.ToSByte(sValue);
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Could not parse the input string", ex);
            }
        }

        #region Overrides & Operator Overloads

        /// <summary>
        /// Same null rules as TU8: two nulls are equal, one null is not, and otherwise Equals
        /// decides.
        /// </summary>
        public static bool operator ==(TS8 a, TS8 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return true;
                else
                    return false;
            }
            else
                return a.Equals(b);
        }

        public static bool operator !=(TS8 a, TS8 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return false;
                else
                    return true;
            }
            else
                return !a.Equals(b);
        }

        /// <summary>
        /// A null TS8 throws NullReferenceException here.
        /// </summary>
        public static implicit operator sbyte(TS8 other)
        {
            return other.m_value;
        }

        public static implicit operator TS8(sbyte other)
        {
            return new TS8(other);
        }

        #endregion

        #region Static Functions

        /// <summary>
        /// Reads one signed byte from the reader's current position and advances the position by
        /// one.
        /// </summary>
        public static TS8 FromBinaryStream(BinaryReader reader)
        {
            var obj = new TS8();
            obj.ParseBinaryStream(reader, 1);

            return obj;
        }

        #endregion

        #region Overrides of Object

        public override string ToString()
        {
            return m_value.ToString();
        }


        public override bool Equals(object obj)
        {
            // A TU8 holding the same bits is not equal, because it fails the is check and falls
            // back to reference equality.
            if (obj is TS8)
                return this.m_value.Equals(((TS8)obj).m_value);
            else
                return base.Equals(obj);
        }


        public override int GetHashCode()
        {
            return this.m_value.GetHashCode();
        }

        #endregion
    }

    #endregion

    #region TU16

    /// <summary>
    /// Unsigned 16-bit value, encoded on the wire as 2 little-endian bytes.
    /// </summary>
    [Data]
    [TypeConverter(typeof (BrimetoConverter))]
    [DebuggerDisplay("Value = {m_value}")]
    public class TU16 : CalrivoType, ICalrivoTypeParseString
    {
        /// <summary>
        /// Unsigned 16-bit value in the range 0..65535.
        /// </summary>
        protected ushort m_value = 0;

        public TU16() : base(2)
        {
        }

        public TU16(ushort n) : base(2)
        {
            m_value = n;
        }

        /// <summary>
        /// Returns a fresh TU16 holding 0 on every get, so a caller can change it without affecting
        /// anyone else.
        /// </summary>
        public static TU16 MinValue
        {
            get { return new TU16(ushort.MinValue); }
        }

        #region Properties inherited from Devices.IValuesType

        public override ushort Type_Id
        {
            get { return Globals.TypeId_TU16; }
        }

        #endregion

        public override Type SystemType
        {
            get { return typeof (ushort); }
        }

        [Browsable(false), XmlAttribute(AttributeName = "Value")] public ushort Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        #region Functions inherited from Brimeto.Data.IDataType

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Write(ushort) emits the low byte first, e.g. 0x1234 goes out as 0x34 and then 0x12.
            writer.Write(m_value);
        }

        /// <summary>
        /// The count argument is ignored; exactly 2 bytes are read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Reverses the write: the bytes 0x34, 0x12 read back as 0x1234, which is 4660.
            m_value = reader.ReadUInt16();
            Parsed = ParsedStatus.Complete;
        }

        #endregion

        public override void ParseString(string sValue)
        {
            try
            {
                // Text outside 0..65535, e.g. "70000" or "-5", overflows and is rethrown as
                // ArgumentException.
                m_value = Convert.ToUInt16(sValue);
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Could not parse the input string", ex);
            }
        }

        #region Overrides & Operator Overloads

        public static bool operator ==(TU16 a, TU16 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return true;
                else
                    return false;
            }
            else
                return a.Equals(b);
        }

        public static bool operator !=(TU16 a, TU16 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return false;
                else
                    return true;
            }
            else
                return !a.Equals(b);
        }

        /// <summary>
        /// A null TU16 throws NullReferenceException here.
        /// </summary>
        public static implicit operator ushort(TU16 other)
        {
            return other.m_value;
        }

        public static implicit operator TU16(ushort other)
        {
            return new TU16(other);
        }

        #endregion

        #region Static Functions

        public static TU16 FromBinaryStream(BinaryReader reader)
        {
            var obj = new TU16();
            // Count is 1 here, but the override still reads two bytes.
            obj.ParseBinaryStream(reader, 1);

            return obj;
        }

        #endregion

        #region Overrides of Object

        public override string ToString()
        {
            return m_value.ToString();
        }


        public override bool Equals(object obj)
        {
            // Only TU16 instances compare by value; a TS16 holding the same number is not equal.
            if (obj is TU16)
                return this.m_value.Equals(((TU16)obj).m_value);
            else
                return base.Equals(obj);
        }


        public override int GetHashCode()
        {
            return this.m_value.GetHashCode();
        }

        #endregion
    }

    #endregion

    #region TS16

    /// <summary>
    /// Signed 16-bit value, encoded on the wire as 2 little-endian bytes.
    /// </summary>
    [Data]
    [TypeConverter(typeof (BrimetoConverter))]
    [DebuggerDisplay("Value = {m_value}")]
    public class TS16 : CalrivoType, ICalrivoTypeParseString
    {
        /// <summary>
        /// Signed 16-bit value in the range -32768..32767.
        /// </summary>
        protected short m_value = 0;

        public TS16() : base(2)
        {
        }

        public TS16(short n) : base(2)
        {
            m_value = n;
        }

        #region Properties inherited from Devices.IValuesType

        public override ushort Type_Id
        {
            get { return Globals.TypeId_TS16; }
        }

        #endregion

        public override Type SystemType
        {
            get { return typeof (short); }
        }

        [Browsable(false), XmlAttribute(AttributeName = "Value")] public short Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        #region Functions inherited from Brimeto.Data.IDataType

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Two's complement with the low byte first: -2 goes out as 0xFE, 0xFF.
            writer.Write(m_value);
        }

        /// <summary>
        /// The count argument is ignored; exactly 2 bytes are read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // The bytes 0xFE, 0xFF read back as -2.
            m_value = reader.ReadInt16();
            Parsed = ParsedStatus.Complete;
        }

        #endregion

        public override void ParseString(string sValue)
        {
            try
            {
                // For example, "-32768" fits, while "40000" overflows and is rethrown.
                m_value = Convert.ToInt16(sValue);
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Could not parse the input string", ex);
            }
        }

        #region Overrides & Operator Overloads

        public static bool operator ==(TS16 a, TS16 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return true;
                else
                    return false;
            }
            else
                return a.Equals(b);
        }

        public static bool operator !=(TS16 a, TS16 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return false;
                else
                    return true;
            }
            else
                return !a.Equals(b);
        }

        /// <summary>
        /// A null TS16 throws NullReferenceException here.
        /// </summary>
        public static implicit operator short(TS16 other)
        {
            return other.m_value;
        }

        public static implicit operator TS16(short other)
        {
            return new TS16(other);
        }

        #endregion

        #region Static Functions

        public static TS16 FromBinaryStream(BinaryReader reader)
        {
            var obj = new TS16();
            // Advances the reader by two bytes; the override ignores the 1 passed as count.
            obj.ParseBinaryStream(reader, 1);

            return obj;
        }

        #endregion

        #region Overrides of Object

        public override string ToString()
        {
            return m_value.ToString();
        }


        public override bool Equals(object obj)
        {
            if (obj is TS16)
                return this.m_value.Equals(((TS16)obj).m_value);
            else
                return base.Equals(obj);
        }


        public override int GetHashCode()
        {
            return this.m_value.GetHashCode();
        }

        #endregion
    }

    #endregion

    #region TU32

    /// <summary>
    /// Unsigned 32-bit value, encoded on the wire as 4 little-endian bytes; it is also used as the
    /// TArray count prefix.
    /// </summary>
    [Data]
    [TypeConverter(typeof (BrimetoConverter))]
    [DebuggerDisplay("Value = {m_value}")]
    public class TU32 : CalrivoType, ICalrivoTypeParseString
    {
        /// <summary>
        /// Unsigned 32-bit value in the range 0..4294967295.
        /// </summary>
        protected uint m_value = 0;

        public TU32() : base(4)
        {
        }

        public TU32(uint n) : base(4)
        {
            m_value = n;
        }

        #region Properties inherited from Devices.IValuesType

        public override ushort Type_Id
        {
            get { return Globals.TypeId_TU32; }
        }

        #endregion

        public override Type SystemType
        {
            get { return typeof (uint); }
        }

        [Browsable(false), XmlAttribute(AttributeName = "Value")] public uint Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        #region Functions inherited from Brimeto.Data.IDataType

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Four bytes with the low byte first: 1 goes out as 01 00 00 00.
            writer.Write(m_value);
        }

        /// <summary>
        /// The count argument is ignored; exactly 4 bytes are read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Throws EndOfStreamException if fewer than 4 bytes remain, and Parsed then stays
            // unchanged.
            m_value = reader.ReadUInt32();
            Parsed = ParsedStatus.Complete;
        }

        #endregion

        public override void ParseString(string sValue)
        {
            try
            {
                // For example, "4294967295" fits and "-1" overflows here, whereas the implicit int
                // conversion below wraps -1 without throwing.
                m_value = Convert.ToUInt32(sValue);
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Could not parse the input string", ex);
            }
        }

        #region Overrides & Operator Overloads

        public static bool operator ==(TU32 a, TU32 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return true;
                else
                    return false;
            }
            else
                return a.Equals(b);
        }

        public static bool operator !=(TU32 a, TU32 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return false;
                else
                    return true;
            }
            else
                return !a.Equals(b);
        }

        /// <summary>
        /// A null TU32 throws NullReferenceException here, as with the other wrappers.
        /// </summary>
        public static implicit operator uint(TU32 other)
        {
            return other.m_value;
        }

        public static implicit operator TU32(uint other)
        {
            return new TU32(other);
        }

        /// <summary>
        /// Unchecked reinterpretation: values above int.MaxValue come out negative, e.g. 4294967295
        /// becomes -1.
        /// </summary>
        public static implicit operator int(TU32 other)
        {
            return (int) other.m_value;
        }

        /// <summary>
        /// Unchecked reinterpretation: negative ints wrap, e.g. -1 becomes 4294967295.
        /// </summary>
        public static implicit operator TU32(int other)
        {
            return new TU32((uint) other);
        }

        #endregion

        #region Static Functions

        public static TU32 FromBinaryStream(BinaryReader reader)
        {
            var obj = new TU32();
            obj.ParseBinaryStream(reader, 1);

            return obj;
        }

        #endregion

        #region Overrides of Object

        public override string ToString()
        {
            return m_value.ToString();
        }


        public override bool Equals(object obj)
        {
            // Compares the uint values; a TS32 holding 1 is not equal to a TU32 holding 1.
            if (obj is TU32)
                return this.m_value.Equals(((TU32)obj).m_value);
            else
                return base.Equals(obj);
        }


        public override int GetHashCode()
        {
            return this.m_value.GetHashCode();
        }

        #endregion
    }

    #endregion

    #region TS32

    /// <summary>
    /// Signed 32-bit value, encoded on the wire as 4 little-endian bytes.
    /// </summary>
    [Data]
    [TypeConverter(typeof (BrimetoConverter))]
    [DebuggerDisplay("Value = {m_value}")]
    public class TS32 : CalrivoType, ICalrivoTypeParseString
    {
        /// <summary>
        /// Signed 32-bit value.
        /// </summary>
        protected int m_value = 0;

        public TS32() : base(4)
        {
        }

        public TS32(int n) : base(4)
        {
            m_value = n;
        }

        #region Properties inherited from Devices.IValuesType

        public override ushort Type_Id
        {
            get { return Globals.TypeId_TS32; }
        }

        #endregion

        public override Type SystemType
        {
            get { return typeof (int); }
        }

        [Browsable(false), XmlAttribute(AttributeName = "Value")] public int Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Two's complement with the low byte first: -1 goes out as FF FF FF FF.
            writer.Write(m_value);
        }

        /// <summary>
        /// The count argument is ignored; exactly 4 bytes are read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            m_value = reader.ReadInt32();
            Parsed = ParsedStatus.Complete;
        }

        public override void ParseString(string sValue)
        {
            try
            {
                // For example, "2147483648" overflows, while "-2147483648" fits.
                m_value = Convert.ToInt32(sValue);
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Could not parse the input string", ex);
            }
        }

        #region Overrides & Operator Overloads

        public static bool operator ==(TS32 a, TS32 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return true;
                else
                    return false;
            }
            else
                return a.Equals(b);
        }

        public static bool operator !=(TS32 a, TS32 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return false;
                else
                    return true;
            }
            else
                return !a.Equals(b);
        }

        /// <summary>
        /// A null TS32 throws NullReferenceException here.
        /// </summary>
        public static implicit operator int(TS32 other)
        {
            return other.m_value;
        }

        /// <summary>
        /// Each assignment from an int makes a new TS32, so two variables never share an instance
        /// through this path.
        /// </summary>
        public static implicit operator TS32(int other)
        {
            return new TS32(other);
        }

        #endregion

        #region Static Functions

        public static TS32 FromBinaryStream(BinaryReader reader)
        {
            var obj = new TS32();
            // Consumes exactly four bytes; the count of 1 is ignored.
            obj.ParseBinaryStream(reader, 1);

            return obj;
        }

        #endregion

        #region Overrides of Object

        public override string ToString()
        {
            return m_value.ToString();
        }


        public override bool Equals(object obj)
        {
            if (obj is TS32)
                return this.m_value.Equals(((TS32)obj).m_value);
            else
                return base.Equals(obj);
        }


        public override int GetHashCode()
        {
            return this.m_value.GetHashCode();
        }

        #endregion
    }

    #endregion

    #region TU64

    /// <summary>
    /// Unsigned 64-bit value, encoded on the wire as 8 little-endian bytes.
    /// </summary>
    [Data]
    [TypeConverter(typeof (BrimetoConverter))]
    [DebuggerDisplay("Value = {m_value}")]
    public class TU64 : CalrivoType, ICalrivoTypeParseString
    {
        /// <summary>
        /// Unsigned 64-bit value in the range 0..18446744073709551615.
        /// </summary>
        protected ulong m_value = 0;

        public TU64() : base(8)
        {
        }

        public TU64(ulong n) : base(8)
        {
            m_value = n;
        }

        #region Properties inherited from Devices.IValuesType

        public override ushort Type_Id
        {
            get { return Globals.TypeId_TU64; }
        }

        #endregion

        public override Type SystemType
        {
            get { return typeof (ulong); }
        }

        [Browsable(false), XmlAttribute(AttributeName = "Value")] public ulong Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        #region Functions inherited from Brimeto.Data.IDataType

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Eight bytes with the low byte first.
            writer.Write(m_value);
        }

        /// <summary>
        /// The count argument is ignored; exactly 8 bytes are read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            m_value = reader.ReadUInt64();
            Parsed = ParsedStatus.Complete;
        }

        #endregion

        public override void ParseString(string sValue)
        {
            try
            {
                // For example, "18446744073709551616" overflows and is rethrown; null gives 0.
                m_value = Convert.ToUInt64(sValue);
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Could not parse the input string", ex);
            }
        }

        #region Overrides & Operator Overloads

        public static bool operator ==(TU64 a, TU64 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return true;
                else
                    return false;
            }
            else
                return a.Equals(b);
        }

        public static bool operator !=(TU64 a, TU64 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return false;
                else
                    return true;
            }
            else
                return !a.Equals(b);
        }

        /// <summary>
        /// A null TU64 throws NullReferenceException here.
        /// </summary>
        public static implicit operator ulong(TU64 other)
        {
            return other.m_value;
        }

        public static implicit operator TU64(ulong other)
        {
            return new TU64(other);
        }

        #endregion

        #region Static Functions

        public static TU64 FromBinaryStream(BinaryReader reader)
        {
            var obj = new TU64();
            // The 1 passed as count has no effect, and eight bytes are consumed.
            obj.ParseBinaryStream(reader, 1);

            return obj;
        }

        #endregion

        #region Overrides of Object

        public override string ToString()
        {
            return m_value.ToString();
        }


        public override bool Equals(object obj)
        {
            if (obj is TU64)
                return this.m_value.Equals(((TU64)obj).m_value);
            else
                return base.Equals(obj);
        }


        public override int GetHashCode()
        {
            // Hashes the ulong, so values that are equal under Equals get equal hashes.
            return this.m_value.GetHashCode();
        }

        #endregion
    }

    #endregion

    #region TS64

    /// <summary>
    /// Signed 64-bit value, encoded on the wire as 8 little-endian bytes.
    /// </summary>
    [Data]
    [TypeConverter(typeof (BrimetoConverter))]
    [DebuggerDisplay("Value = {m_value}")]
    public class TS64 : CalrivoType, ICalrivoTypeParseString
    {
        /// <summary>
        /// Signed 64-bit value.
        /// </summary>
        protected long m_value = 0;

        public TS64() : base(8)
        {
        }

        public TS64(long n) : base(8)
        {
            m_value = n;
        }

        #region Properties inherited from Devices.IValuesType

        public override ushort Type_Id
        {
            get { return Globals.TypeId_TS64; }
        }

        #endregion

        public override Type SystemType
        {
            get { return typeof (long); }
        }

        [Browsable(false), XmlAttribute(AttributeName = "Value")] public long Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        #region Functions inherited from Brimeto.Data.IDataType

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Two's complement with the low byte first, eight bytes in all.
            writer.Write(m_value);
        }

        /// <summary>
        /// The count argument is ignored; exactly 8 bytes are read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // On a stream with fewer than eight bytes left this throws, and Parsed is not updated.
            m_value = reader.ReadInt64();
            Parsed = ParsedStatus.Complete;
        }

        #endregion

        public override void ParseString(string sValue)
        {
            try
            {
                // For example, "9223372036854775808" overflows and is rethrown as
                // ArgumentException.
                m_value = Convert.ToInt64(sValue);
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Could not parse the input string", ex);
            }
        }

        #region Overrides & static function overloads

        public static bool operator ==(TS64 a, TS64 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return true;
                else
                    return false;
            }
            else
                return a.Equals(b);
        }

        public static bool operator !=(TS64 a, TS64 b)
        {
            if ((object) a == null)
            {
                if ((object) b == null)
                    return false;
                else
                    return true;
            }
            else
                return !a.Equals(b);
        }

        /// <summary>
        /// A null TS64 throws NullReferenceException here.
        /// </summary>
        public static implicit operator long(TS64 other)
        {
            return other.m_value;
        }

        /// <summary>
        /// Wraps any long, creating a new instance each time.
        /// </summary>
        public static implicit operator TS64(long other)
        {
            return new TS64(other);
        }

        #endregion

        #region Static Functions

        public static TS64 FromBinaryStream(BinaryReader reader)
        {
            var obj = new TS64();
            obj.ParseBinaryStream(reader, 1);

            return obj;
        }

        #endregion

        #region Overrides of Object

        public override string ToString()
        {
            return m_value.ToString();
        }


        public override bool Equals(object obj)
        {
            // Only TS64 instances compare by value; a TU64 with the same bits falls back to
            // reference equality.
            if (obj is TS64)
                return this.m_value.Equals(((TS64)obj).m_value);
            else
                return base.Equals(obj);
        }


        public override int GetHashCode()
        {
            // Keeps the hash consistent with Equals by hashing the wrapped long.
            return this.m_value.GetHashCode();
        }

        #endregion
    }

    #endregion
}
