/*
 * Generic list of element objects that reads and writes itself as a TU32 element count followed by
 * each element's own binary form. ParseBinaryStream reads the count, builds the elements through
 * UnArray, appends them and records Complete or Failed in Parsed; ToBinaryStream writes the same
 * layout back out. Implicit casts convert to and from plain arrays, equality compares elements in
 * order, and FromBinaryStream creates and fills a fresh instance through Globals.UnPack.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace Brimeto.Types
{
    /// <summary>
    /// The class and new() constraints let UnArray construct each element and let elements be
    /// tested against ICalrivoTypeSerialize.
    /// </summary>
    [TypeConverter(typeof (BrimetoConverter))]
    public class TArray<T> : List<T>, ICalrivoTypeSerialize where T : class, new()
    {
        /// <summary>
        /// Holds the enum's default value until ParseBinaryStream sets it.
        /// </summary>
        private ParsedStatus _parsed;

        public TArray()
        {
        }

        public TArray(int capacity) : base(capacity)
        {
        }

        /// <summary>
        /// A null array gives an empty list with zero capacity; otherwise the elements are copied
        /// in order.
        /// </summary>
        public TArray(T[] values) : base(values != null ? values.Length : 0)
        {
            if (values != null)
            {
                AddRange(values);
            }
        }

        /// <summary>
        /// The capacity is independent of values; the list grows if values holds more elements.
        /// </summary>
        public TArray(int capacity, T[] values) : base(capacity)
        {
            if (values != null)
            {
                AddRange(values);
            }
        }

        [Browsable(false)]
        public ParsedStatus Parsed
        {
            get { return _parsed; }
            protected set { _parsed = value; }
        }

        [Browsable(false)]
        public bool ParsedOk
        {
            // Only Complete counts; Failed and the initial default both report false.
            get { return (Parsed == ParsedStatus.Complete); }
        }

        /// <summary>
        /// Returns null for a length of zero or less; otherwise an array of exactly length
        /// elements, read in stream order.
        /// </summary>
        protected static T[] UnArray(BinaryReader reader, int length)
        {
            if (length > 0)
            {
                // grow as elements are actually read rather than trusting the count up front
                var values = new List<T>();

                for (int i = 0; i < length; i++)
                {
                    // Each element is default-constructed and then filled from the stream;
                    // elements that do not implement ICalrivoTypeSerialize are added with their
                    // default state and consume no bytes.
                    var value = new T();

                    var typeObject = value as ICalrivoTypeSerialize;

                    if (typeObject != null)
                    {
                        typeObject.ParseBinaryStream(reader, 1);
                    }

                    values.Add(value);
                }

                return values.ToArray();
            }

            return null;
        }

        #region ICalrivoTypeSerialize Members

        /// <summary>
        /// The count argument is not used; the element count always comes from the stream.
        /// </summary>
        public void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                var length = new TU32();
                length.ParseBinaryStream(reader, 1);

                // The cast to int below would turn counts above int.MaxValue negative, so they are
                // rejected first.
                if ((uint) length > int.MaxValue)
                    throw new InvalidDataException("Array length exceeds the supported maximum");

                // An empty array is Complete without touching the list's existing contents.
                if (length == 0)
                {
                    Parsed = ParsedStatus.Complete;
                    return;
                }

                T[] obj = UnArray(reader, (int) length);

                if ((obj != null) && (obj.Length > 0))
                {
                    // Appends after any items already in the list; earlier contents are not
                    // cleared.
                    AddRange(obj);
                    Parsed = ParsedStatus.Complete;
                }
            }
            catch (Exception)
            {
                // Parsed is marked Failed and the original exception rethrown; no elements are
                // added, because AddRange runs only after every element has been read.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        /// <summary>
        /// An empty list writes only the count prefix.
        /// </summary>
        public void ToBinaryStream(BinaryWriter writer)
        {
            // all arrays are prefaced by the count

            writer.Write((TU32) Count);

            if (Count > 0)
            {
                foreach (T obj in this)
                {
                    // The cast throws InvalidCastException for an element that does not implement
                    // ICalrivoTypeSerialize; it does not yield null.
                    var calrivoObj = (ICalrivoTypeSerialize) obj;

                    if (calrivoObj != null)
                    {
                        calrivoObj.ToBinaryStream(writer);
                    }
                }
            }
        }

        #endregion

        #region Overrides of Object

        /// <summary>
        /// True only for another TArray of the same T with the same count and pairwise equal
        /// elements in the same order.
        /// </summary>
        public override bool Equals(object obj)
        {
            var tarray = obj as TArray<T>;
            if (tarray == null)
                return false;

            return this.SequenceEqual(tarray);
        }

        #endregion

        #region Casts

        /// <summary>
        /// ToArray copies the elements, so later changes to the list do not reach the returned
        /// array.
        /// </summary>
        public static implicit operator T[](TArray<T> other)
        {
            if (other == null)
                return null;

            return other.ToArray();
        }

        /// <summary>
        /// The new list gets capacity equal to the array length and copies its elements.
        /// </summary>
        public static implicit operator TArray<T>(T[] other)
        {
            if (other == null)
                return null;

            return new TArray<T>(other.Length, other);
        }

        #endregion

        #region Operator Overloads

        /// <summary>
        /// Two nulls are equal and null never equals a non-null list; otherwise a.Equals(b)
        /// resolves to the typed Equals(TArray&lt;T&gt;) overload.
        /// </summary>
        public static bool operator ==(TArray<T> a, TArray<T> b)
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

        public static bool operator !=(TArray<T> a, TArray<T> b)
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

        #endregion

        #region Static Functions

        /// <summary>
        /// UnPack constructs the list through its parameterless constructor and then calls
        /// ParseBinaryStream on it.
        /// </summary>
        public static TArray<T> FromBinaryStream(BinaryReader reader)
        {
            TArray<T> obj;
            Globals.UnPack(reader, out obj);

            return obj;
        }

        #endregion

        #region Implementation of IEquatable<TArray<T>>

        /// <summary>
        /// Same instance short-cuts to true; otherwise elements are compared in order.
        /// </summary>
        public bool Equals(TArray<T> other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return this.SequenceEqual(other);
        }

        #endregion

        #region Overrides of Object

        /// <summary>
        /// The cache is static, so each closed TArray&lt;T&gt; type shares one hash taken from its
        /// full type name; every instance of that type hashes alike, which keeps GetHashCode
        /// consistent with Equals. A computed hash of 0 is recomputed on each call.
        /// </summary>
        private static int s_hash = 0;
        public override int GetHashCode()
        {
            if (s_hash == 0)
                s_hash = this.GetType().FullName.GetHashCode();

            return s_hash;
        }

        #endregion
    }
}
