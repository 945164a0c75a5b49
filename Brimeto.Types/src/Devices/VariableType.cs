/*
 * Serves as the abstract base for serializable variable values that carry an identifier, an
 * interface number and a category. Subclasses supply the binary read and write, and ParseByteArray
 * builds and fills a new instance from a raw byte buffer. The equality operators handle nulls
 * themselves and otherwise defer to Equals.
 */
using System;
using System.IO;

namespace Brimeto.Types.Devices
{
    /// <summary>
    /// Abstract base for any type that is considered a variable.
    /// </summary>
    public abstract class VariableType : CalrivoSerializeRoot,
        ICalrivoTypeSerialize,
        IVariableType
    {
        [System.ComponentModel.Category("Static")]
        public abstract ushort Variable_Id { get; }

        [System.ComponentModel.Category("Static")]
        public abstract byte Func_InterfaceId { get; }

        [System.ComponentModel.Category("Static")]
        public abstract ushort Category { get; }

        public abstract void ParseBinaryStream(BinaryReader reader, int count);
        public abstract void ToBinaryStream(BinaryWriter writer);


        #region Operator Overloads

        /// <summary>
        /// Two nulls are equal and a single null is unequal; non-null operands go to a.Equals(b),
        /// which defers to CalrivoSerializeRoot.
        /// </summary>
        public static bool operator ==(VariableType a, VariableType b)
        {
            if (Object.ReferenceEquals(a, null))
                return Object.ReferenceEquals(b, null);

            if (Object.ReferenceEquals(b, null))
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(VariableType a, VariableType b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        #endregion


        /// <summary>
        /// Wraps the bytes in a reader and passes the whole buffer length as count, so a 6-byte
        /// array gives ParseBinaryStream a count of 6. A null array throws from the MemoryStream
        /// constructor.
        /// </summary>
        public static T ParseByteArray<T> (byte[] data) where T: VariableType, new()
        {
            var stream = new System.IO.MemoryStream(data);
            var reader = new System.IO.BinaryReader(stream);

            T newVar = new T();
            newVar.ParseBinaryStream(reader, data.Length);

            return newVar;
        }
    }
}
