/*
 * Supplies the shared base for device values: a parse status that subclasses set after a binary
 * read, generic helpers that read and write enums at the width of their underlying type, and
 * null-aware equality operators. DeviceValueType adds an abstract type id and no-op stream methods
 * that subclasses override. Its ParseByteArray wraps a byte array in a reader and hands it to a
 * fresh instance's ParseBinaryStream.
 */
#region Using Directives

using System;
using System.IO;
using System.Xml.Serialization;

#endregion

namespace Brimeto.Types.Devices
{
    #region Supporting definitions and classes

    public abstract class CalrivoSerializeRoot : MarshalByRefObject
    {
        #region Implementation of ICalrivoTypeSerialize

        /// <summary>
        /// Starts at the default ParsedStatus, and only subclasses can change it through the
        /// protected setter.
        /// </summary>
        private ParsedStatus _parsed;

        [System.ComponentModel.Browsable(false), XmlIgnore]
        public ParsedStatus Parsed
        {
            get { return _parsed; }
            protected set { _parsed = value; }
        }

        [System.ComponentModel.Browsable(false), XmlIgnore]
        public bool ParsedOk
        {
            // Assignments through a wrapper's Value property or ParseString leave Parsed as it
            // was, so this reflects only binary reads.
            get { return (_parsed == ParsedStatus.Complete); }
        }

        public static T UnPack<T>(BinaryReader reader)
        {
            T value;
            // Globals.UnPack fills value through its out parameter, and T is inferred from that
            // parameter.
            Globals.UnPack(reader, out value);
            return value;
        }

        /// <summary>
        /// Reads as many bytes as the enum's underlying type; a non-enum T gives default(T) and
        /// reads nothing.
        /// </summary>
        public static T ReadEnum<T>(BinaryReader reader)
        {
            return (T) ReadEnumObject<T>(reader);
        }

        private static object ReadEnumObject<T>(BinaryReader reader)
        {
            Type enumType = typeof (T);
            // This guard comes first because Enum.GetUnderlyingType throws ArgumentException for a
            // non-enum type.
            if (!enumType.IsEnum)
                return default(T);

            var type = Enum.GetUnderlyingType(enumType);

            // The width follows the underlying type: a ushort-based enum consumes 2 bytes, and a
            // long-based one consumes 8.
            if (type == typeof (byte))
                return Enum.ToObject(enumType, reader.ReadByte());
            if (type == typeof(sbyte))
                return Enum.ToObject(enumType, reader.ReadSByte());

            if (type == typeof (Int16))
                return Enum.ToObject(enumType, reader.ReadInt16());
            if (type == typeof(UInt16))
                return Enum.ToObject(enumType, reader.ReadUInt16());

            if (type == typeof (Int32))
                return Enum.ToObject(enumType, reader.ReadInt32());
            if (type == typeof(UInt32))
                return Enum.ToObject(enumType, reader.ReadUInt32());

            if (type == typeof (Int64))
                return Enum.ToObject(enumType, reader.ReadInt64());
            if (type == typeof(UInt64))
                return Enum.ToObject(enumType, reader.ReadUInt64());

            // Reached only for underlying types not listed above, and nothing is read.
            return default(T);
        }

        public static void WriteEnum<T>(T value, BinaryWriter writer) where T : struct
        {
            // The object cast selects the object overload below, so this method does not call
            // itself.
            WriteEnum<T>((object) value, writer);
        }

        /// <summary>
        /// The value must be boxed as the enum or its exact underlying type, or the unboxing cast
        /// throws InvalidCastException.
        /// </summary>
        public static void WriteEnum<T>(object value, BinaryWriter writer)
        {
            Type enumType = typeof (T);
            // A non-enum T writes nothing and raises no error.
            if (!enumType.IsEnum)
                return;

            var type = Enum.GetUnderlyingType(enumType);

            if (type == typeof (byte))
            {
                writer.Write((byte) value);
                return;
            }
            if (type == typeof (sbyte))
            {
                writer.Write((sbyte) value);
                return;
            }

            if (type == typeof (Int16))
            {
                writer.Write((Int16) value);
                return;
            }
            if (type == typeof (UInt16))
            {
                writer.Write((UInt16) value);
                return;
            }

            if (type == typeof (Int32))
            {
                writer.Write((Int32) value);
                return;
            }
            if (type == typeof (UInt32))
            {
                writer.Write((UInt32) value);
                return;
            }

            if (type == typeof (Int64))
            {
                writer.Write((Int64) value);
                return;
            }
            if (type == typeof (UInt64))
            {
                writer.Write((UInt64) value);
            }
        }

        #endregion
    }

    public abstract class DeviceValueType : CalrivoSerializeRoot, ICalrivoTypeSerialize, IValueType
    {
        [System.ComponentModel.Category("Static")]
        public abstract UInt16 Type_Id { get; }

        #region ICalrivoTypeSerialize Members

        /// <summary>
        /// The default reads nothing and leaves Parsed unchanged; the wrappers override it.
        /// </summary>
        public virtual void ParseBinaryStream(BinaryReader reader, int count)
        {
        }

        public virtual void ToBinaryStream(BinaryWriter writer)
        {
        }

        #endregion

        public static bool operator ==(DeviceValueType a, DeviceValueType b)
        {
            // Two nulls are equal and one null is not; otherwise the virtual Equals decides, which
            // is reference equality unless a subclass overrides it.
            if (ReferenceEquals(a, null))
                return ReferenceEquals(b, null);

            if (ReferenceEquals(b, null))
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(DeviceValueType a, DeviceValueType b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Constant hash so that value-equal subclasses never break hashing unless they override
        /// it; every instance lands in one bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Keeps reference equality from object; the wrappers override this to compare values.
            return base.Equals(obj);
        }

        /// <summary>
        /// The whole array is handed to the parser as count; the stream and reader are not
        /// disposed.
        /// </summary>
        public static T ParseByteArray<T>(byte[] data) where T : DeviceValueType, new()
        {
            // A null array makes the MemoryStream constructor throw ArgumentNullException.
            var stream = new MemoryStream(data);
            var reader = new BinaryReader(stream);
            T obj = new T();
            // Fixed-width wrappers ignore count and stop after their width; for example, TU16 from
            // 34 12 FF gives 4660 and leaves the last byte unread, and too few bytes throw
            // EndOfStreamException.
            obj.ParseBinaryStream(reader, data.Length);

            return obj;
        }
    }

    #endregion
}
