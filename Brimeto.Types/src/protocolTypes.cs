/*
 * Value wrappers for protocol fields: single and double floats, a boolean, and ASCII and UTF-16
 * strings, each deriving from CalrivoType. Each wrapper writes its value with a BinaryWriter and
 * reads it back with ParseBinaryStream; the numeric and boolean types then set Parsed to Complete.
 * ParseString fills a wrapper from text and wraps conversion failures in ArgumentException.
 * Strings carry a 32-bit prefix with the count of encoded bytes, and TStringBase keeps
 * m_nSizeInBytes in step with its value. Equality compares the wrapped values, and implicit casts
 * convert to and from the plain .NET type.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;

namespace Brimeto.Types
{
	[Data]
	[DebuggerDisplay("Value = {m_value}")]
	[TypeConverter(typeof(BrimetoConverter))]
	public class TD32 : CalrivoType, ICalrivoTypeParseString
	{
		// try to keep the the smallest member size to fit on 8byte mem alignment if we have 2 of these in a struct
		protected float						m_value;

		public TD32() : base(4)
		{
		}

		public TD32(float n) : base(4)
		{
			m_value = n;
		}

		public override ushort Type_Id
		{
			get { return Globals.TypeId_TD32; }
		}

		public override Type	SystemType
		{
			get { return typeof(float); }
		}

        [System.Xml.Serialization.XmlAttribute(AttributeName = "Value")]
        [Browsable(false)]
		public float Value
		{
			get { return m_value; }
			set { m_value = value; }
		}

		#region ICalrivoType interface

		/// <summary>
		/// BinaryWriter.Write(float) writes four bytes in little-endian order.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			writer.Write(m_value);

			return;
		}

		/// <summary>
		/// count is ignored and exactly one float is read. With fewer than four bytes left, the
		/// read throws EndOfStreamException and Parsed stays unchanged.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			m_value = reader.ReadSingle();
			Parsed = ParsedStatus.Complete;

			return;
		}

		public override void ParseString(string sValue)
		{
			try
			{
				// Convert.ToSingle uses the current culture, so whether "1,5" or "1.5" parses
				// depends on the thread culture; a null string gives 0, not an exception.
				m_value = System.Convert.ToSingle(sValue);
			}
			catch (Exception e)
			{
				throw new System.ArgumentException("Could not parse the input string", e);
			}
			return;
		}

		#endregion

		#region Comparators

		/// <summary>
		/// Two nulls are equal, a null left side is unequal to anything else, and otherwise Equals
		/// decides.
		/// </summary>
		public static bool operator ==(TD32 a, TD32 b)
		{
			// Check for null on left side.
			if (Object.ReferenceEquals(a, null))
			{
				if (Object.ReferenceEquals(b, null))
				{
					// null == null = true.
					return true;
				}
				// Only the left side is null.
				return false;
			}
			// Equals handles case of null on right side.
			return a.Equals(b);
		}

		public static bool operator !=(TD32 a, TD32 b)
		{
			if (Object.ReferenceEquals(a, null))
			{
				if (Object.ReferenceEquals(b, null))
				{
					// null == null = true;
					return false;
				}
				// Only the left side is null.
				return true;
			}
			return !a.Equals(b);
		}

		public static implicit operator float(TD32 other)
		{
			// Throws NullReferenceException when other is null, because m_value is read directly.
			return other.m_value;
		}

		public static implicit operator TD32(float other)
		{
			return new TD32(other);
		}



		#endregion

		/// <summary>
		/// The 1 passed as count has no effect, since ParseBinaryStream always reads one float.
		/// </summary>
		public static TD32 FromBinaryStream(System.IO.BinaryReader reader)
		{
			TD32 v = new TD32();
			v.ParseBinaryStream(reader, 1);
			return v;
		}

		#region ToString / Equals / GetHashCode

		public override string ToString()
		{
			return m_value.ToString();
		}

		public override bool Equals(Object obj)
		{
			if (obj is TD32)
			{
				// float.Equals treats NaN as equal to NaN, unlike the == operator on floats; any
				// object that is not a TD32 goes to CalrivoType's Equals.
				return m_value.Equals(((TD32)obj).m_value);
			}
			return base.Equals (obj);
		}

		public override int GetHashCode()
		{
			return m_value.GetHashCode();
		}

		#endregion		
   

	}


	[Data]
	[DebuggerDisplay("Value = {m_value}")]
	[TypeConverter(typeof(BrimetoConverter))]
	public class TD64 : CalrivoType, ICalrivoTypeParseString
	{
		// try to keep the the smallest member size to fit on 8byte mem alignment if we have 2 of these in a struct
		protected double					m_value;

		public TD64()
			: base(8)
		{
		}

		public TD64(double n)
			: base(8)
		{
			m_value = n;
		}

		public override ushort Type_Id
		{
			get
			{
				return Globals.TypeId_TD64;
			}
		}

		public override Type SystemType
		{
			get { return typeof(double); }
		}

        [System.Xml.Serialization.XmlAttribute(AttributeName = "Value")]
        [Browsable(false)]
		public double Value
		{
			get { return m_value; }
			set { m_value = value; }
		}

		#region ICalrivoType interface

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// Writes eight bytes in little-endian order.
			writer.Write(m_value);
			return;
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			// Reads exactly one double whatever count is; with fewer than eight bytes left, it
			// throws and Parsed is not set.
			m_value = reader.ReadDouble();
			Parsed = ParsedStatus.Complete;

			return;
		}


		public override void ParseString(string sValue)
		{
			try
			{
				// Culture-dependent, as for TD32; a null string yields 0.
				m_value = System.Convert.ToDouble(sValue);
			}
			catch (Exception e)
			{
				throw new System.ArgumentException("Could not parse the input string", e);
			}
			return;
		}

		#endregion

		#region Comparators


		public static bool operator ==(TD64 a, TD64 b)
		{
			// Check for null on left side.
			if (Object.ReferenceEquals(a, null))
			{
				if (Object.ReferenceEquals(b, null))
				{
					// null == null = true.
					return true;
				}
				// Only the left side is null.
				return false;
			}
			// Equals handles case of null on right side.
			return a.Equals(b);
		}


		public static bool operator !=(TD64 a, TD64 b)
		{
			if (Object.ReferenceEquals(a, null))
			{
				if (Object.ReferenceEquals(b, null))
				{
					// null == null = true;
					return false;
				}
				// Only the left side is null.
				return true;
			}
			return !a.Equals(b);
		}



		public static implicit operator double(TD64 other)
		{
			// Throws NullReferenceException on a null wrapper.
			return other.m_value;
		}

		public static implicit operator TD64(double other)
		{
			return new TD64(other);
		}

		#endregion

		public static TD64 FromBinaryStream(System.IO.BinaryReader reader)
		{
			TD64 v = new TD64();
			v.ParseBinaryStream(reader, 1);
			return v;
		}

		#region ToString / Equals / GetHashCode

		public override string ToString()
		{
			return m_value.ToString();
		}

		public override bool Equals(Object obj)
		{
			if (obj is TD64)
			{
				// double.Equals makes NaN equal to NaN here.
				return m_value.Equals(((TD64)obj).m_value);
			}
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return m_value.GetHashCode();
		}

		#endregion

	}



	/// <summary>
	/// Boolean wrapper stored on the wire as one byte.
	/// </summary>
	[TypeConverterAttribute(typeof(TBoolConverter))] 
	[Data]
	[DebuggerDisplay("Value = {m_value}")]
	public class TBool : CalrivoType, ICalrivoTypeParseString
	{
		public const byte TBool_True = 1;
		public const byte TBool_False = 0;

		// try to keep the the smallest member size to fit on 8byte mem alignment if we have 2 of these in a struct
		protected bool						m_value;

		public TBool()
			: base(1)
		{
			m_value = false;
		}

		public TBool(bool b)
			: base(1)
		{
			m_value = b;
		}

		public TBool(TBool b)
			: base(1)
		{
			// Copies only the value, and throws if b is null.
			m_value = b.m_value;
		}

		public override ushort Type_Id
		{
			get
			{
				return Globals.TypeId_TBool;
			}
		}

		public override Type	SystemType
		{
			get { return typeof(bool); }
		}

        [Browsable(false)]
        [System.Xml.Serialization.XmlAttribute(AttributeName = "Value")]
        public bool Value
		{
			get { return m_value; }
			set { m_value = value; }
		}

		#region ICalrivoType interface


		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// true is written as TBool_True (1) and false as TBool_False (0).
			byte b = (m_value == true) ? TBool_True : TBool_False;
			writer.Write(b);
			return;
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			byte b = reader.ReadByte();
			// Any nonzero byte reads as true, e.g. 0x02 gives true, so written values round-trip
			// but arbitrary bytes map onto two states.
			m_value = (b == TBool_False) ? false : true;
			Parsed = ParsedStatus.Complete;

			return;
		}


		public override void ParseString(string sValue)
		{
			try
			{
				// Convert.ToBoolean accepts "True" or "false" in any case, but "1" fails and
				// becomes an ArgumentException; a null string gives false.
				m_value = System.Convert.ToBoolean(sValue);
			}
			catch (Exception e)
			{
				throw new System.ArgumentException("Could not parse the input string", e);
			}
			return;
		}
		#endregion

		#region implicit peropties

		public static implicit operator bool(TBool other)
		{
			return other.m_value;
		}


		public static implicit operator TBool(bool other)
		{
			// Each cast builds a new instance, so compare with == or Equals (value equality), not
			// by reference.
			return new TBool(other);
		}

		#endregion



		public static TBool FromBinaryStream(System.IO.BinaryReader reader)
		{
			TBool v = new TBool();
			v.ParseBinaryStream(reader, 1);
			return v;
		}


		#region operators

		public static bool operator ==(TBool a, TBool b)
		{
			// If both are null, or both are same instance, return true.
			if (Object.ReferenceEquals(a, null))
			{
				if (Object.ReferenceEquals(b, null))
				{
					// null == null = true.
					return true;
				}
				// Only the Left side is null
				return false;
			}
			// Equals handles case of null on right side.
			return a.Equals(b);
		}

		public static bool operator !=(TBool a, TBool b)
		{
			if (Object.ReferenceEquals(a, null))
			{
				if (Object.ReferenceEquals(b, null))
				{
					// null == null = true.
					return false;
				}
				// Only the Left side is null
				return true;
			}
			return !a.Equals(b);
		}



		#endregion
	
		#region To String / Equals / GetHashCode

		public override string ToString()
		{
			return m_value.ToString();
		}

		public override bool Equals(Object obj)
		{
			// A null or non-TBool obj becomes null through as, and Equals(TBool) treats that as
			// unequal.
			return Equals(obj as TBool);
		}

		public bool Equals(Boolean b)
		{
			// Wraps b so the same value comparison applies.
			return Equals(new TBool(b));
		}


		public bool Equals(TBool p)
		{
			// If p is null, return false.
			if (Object.ReferenceEquals(p, null))
			{
				return false;
			}

			// Optimization for a common success case.
			if (Object.ReferenceEquals(this, p))
			{
				return true;
			}

			// If run-time types are not exactly the same, return false.
			if (this.GetType() != p.GetType())
			{
				// An exact runtime type check, so a subclass instance holding the same value is
				// unequal to a TBool.
				return false;
			}


			return m_value.Equals(p.m_value);
		}


		public override int GetHashCode()
		{
			return m_value.GetHashCode();
		}
		#endregion

	}

    /// <summary>
    /// Shared string wrapper. T is the concrete subclass, so the explicit cast from string can
    /// build the right type with new T().
    /// </summary>
    [DebuggerDisplay("Value = {m_value}")]
    public abstract class TStringBase<T> : CalrivoType where T : TStringBase<T>, new()
    {
        public override Type SystemType
        {
            get { return typeof(string); }
        }
        public virtual bool IsUnicode
        {
            get { return false; }
        }
        /// <summary>
        /// -1 means no limit; an override sets the length at which the Value setter cuts text.
        /// </summary>
        public virtual int MaxLength
        {
            get { return -1; }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public string Value
        {
            get { return m_value; }
            set
            {
                // E.g. MaxLength 4 and "ABCDEF" stores "ABCD". A null value throws here when a
                // limit is set; with no limit, it is stored and CalculateSize then throws.
                if (MaxLength != -1 && value.Length > MaxLength)
                    m_value = value.Substring(0, MaxLength);
                else
                    m_value = value;

                // The byte size is recomputed on every assignment, so m_nSizeInBytes follows the
                // stored text.
                CalculateSize();
            }
        }

		/// <summary>
		/// The special characters in m_value are not consumable for XML parsers.
		/// This property escapes any special characters, making this property 
		/// fully XML daisy chain compatible for serialization.
		/// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Value")]
        public string ValueEscaped
        {
            // XmlConvert.EncodeName escapes characters that are invalid in XML names as _xHHHH_;
            // escaped spaces are turned back into plain spaces, e.g. "a b" gives "a_x0020_b", then
            // "a b". A null Value yields "".
            get
            {
				// pull out XmlElement attributes that are encoded with the 0x20 -> " " replacement
				string tmp = System.Xml.XmlConvert.EncodeName(Value);
				if (tmp != null) return tmp.Replace("_x0020_", " ");

				return "";
                
            }
            set
            {
                // DecodeName reverses the _xHHHH_ escapes, and the result goes through Value, so
                // truncation and size recalculation apply.
                Value = System.Xml.XmlConvert.DecodeName(value);

            }
        }


		/// <summary>
		/// Starts empty, not null, so CalculateSize and ToBinaryStream work on a fresh instance.
		/// </summary>
		protected string m_value = string.Empty;

        protected TStringBase()
            : base(0)
        {
        }

        protected TStringBase(String s)
            : base(0)
        {
            // Goes through Value, so constructed text is truncated and sized like any assignment.
            Value = s;
        }

        /// <summary>
        /// Bytes of the encoded text: two per char for UTF-16, one for ASCII, e.g. "abc" gives 6 or
        /// 3. The length prefix written by ToBinaryStream is not included.
        /// </summary>
        public Int64 CalculateSize()
        {
            if (IsUnicode == true)
                m_nSizeInBytes = (m_value.Length * 2);
            else
                m_nSizeInBytes = m_value.Length;

            return m_nSizeInBytes;
        }

        #region ICalrivoType Interface

        public override void ParseString(string sValue)
        {
            try
            {
                // Goes through Value, so MaxLength truncation and the size recalculation
                // apply here too.
                Value = sValue;
            }
            catch (Exception e)
            {
                throw new System.ArgumentException("Could not parse the input string", e);
            }
            return;
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // ASCII encoding replaces non-ASCII characters with '?', so such text does not survive
            // a write and read.
            System.Text.Encoding e = System.Text.Encoding.ASCII;
            if (IsUnicode == true)
                e = System.Text.Encoding.Unicode;

            byte[] bytes = e.GetBytes(m_value);

            // The prefix counts encoded bytes, not characters: "abc" as UTF-16 writes 6, then six
            // bytes.
            TU32 nLen = bytes.Length;

            writer.Write((Int32)nLen);
            writer.Write(bytes);

            return;
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            // The length prefix is read through TU32 and cast to int for the byte count.
            TU32 nStreamLength = new TU32();
            nStreamLength.ParseBinaryStream(reader, 1);

            // If the stream ends early, fewer bytes than the prefix come back without an
            // exception, and the string is decoded from what was read.
            byte[] bytes = ReadBytesInChunks(reader, (int)nStreamLength);

            if (IsUnicode == true)
            {
                Value = System.Text.Encoding.Unicode.GetString(bytes, 0, bytes.Length);
            }
            else
            {
                Value = System.Text.Encoding.ASCII.GetString(bytes, 0, bytes.Length);
            }

            return;
        }

        private static byte[] ReadBytesInChunks(System.IO.BinaryReader reader, int count)
        {
            const int chunkSize = 81920;
            // Counts above 81920 are read in pieces, so memory grows only with the bytes actually
            // present; e.g. 200000 reads 81920, 81920, then 36160. A negative count throws in
            // ReadBytes.
            if (count <= chunkSize)
                return reader.ReadBytes(count);

            using (System.IO.MemoryStream buffer = new System.IO.MemoryStream())
            {
                int remaining = count;
                while (remaining > 0)
                {
                    byte[] chunk = reader.ReadBytes(Math.Min(remaining, chunkSize));
                    if (chunk.Length == 0)
                        break;
                    buffer.Write(chunk, 0, chunk.Length);
                    remaining -= chunk.Length;
                }
                return buffer.ToArray();
            }
        }



        #endregion

        #region ToString / Equals / GetHashCode

        public override string ToString()
        {
            return m_value.ToString();
        }


        public override bool Equals(Object obj)
        {
            if (obj == null)
                return base.Equals(obj);

            // add support for subclasses Equals check
            if (obj is T || obj.GetType().IsSubclassOf(typeof(T)))
            {
                // Another wrapper of type T compares by text; a null obj goes to CalrivoType's
                // Equals.
                return m_value.Equals(((TStringBase<T>)obj).m_value);
            }
            else if (obj is String)
            {
                // Allows direct comparison with a string, e.g. new TStringA("x").Equals("x") is
                // true, whereas "x".Equals(wrapper) is false.
                return m_value.Equals((String)obj);
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Matches the hash of the plain string, consistent with Equals accepting strings.
            return m_value.GetHashCode();
        }
        #endregion

        #region operators


        public static bool operator ==(TStringBase<T> a, TStringBase<T> b)
        {
            if (Object.ReferenceEquals(a, null))
            {
                if (Object.ReferenceEquals(b, null))
                {
                    // null == null = true.
                    return true;
                }
                // Only the left side is null.
                return false;
            }
            // Equals handles case of null on right side.
            return a.Equals(b);
        }

        public static bool operator !=(TStringBase<T> a, TStringBase<T> b)
        {
            if (Object.ReferenceEquals(a, null))
            {
                if (Object.ReferenceEquals(b, null))
                {
                    // null == null = true;
                    return false;
                }
                // Only the left side is null.
                return true;
            }
            return !a.Equals(b);
        }

        public static implicit operator String(TStringBase<T> other)
        {
            // Throws on a null wrapper.
            return other.m_value;
        }

        public static explicit operator TStringBase<T>(String other)
        {
            // Sets m_value directly, bypassing Value, so there is no MaxLength truncation and
            // m_nSizeInBytes keeps the value the constructor set.
            T n = new T();
            n.m_value = other;
            return n;
        }


        #endregion
    }

    /// <summary>
    /// ASCII string wrapper, written with one byte per character.
    /// </summary>
    [DebuggerDisplay("Value = {m_value}")]
    [TypeConverter(typeof(BrimetoConverter))] 
    [Data]
    public class TStringA : TStringBase<TStringA>, ICalrivoTypeParseString
    {
        public TStringA() : base()
        {
        }

        public TStringA(String s) : base(s) { }

        public override ushort Type_Id
        {
            get
            {
                return Globals.TypeId_TStringA;
            }
        }
        
        public override bool IsUnicode
        {
            get { return false; }
        }

        public static TStringA FromBinaryStream(System.IO.BinaryReader reader)
        {
            TStringA v = new TStringA();
            v.ParseBinaryStream(reader, 1);
            return v;
        }

        public override bool Equals(Object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static implicit operator String(TStringA other)
        {
            return other.m_value;
        }
        public static implicit operator TStringA(String other)
        {
            // Goes through the constructor and Value, unlike the base explicit cast, so truncation
            // and sizing apply.
            return new TStringA(other);
        }



        /// <summary>
        /// Same null rules as the base operator; declared for TStringA operands so comparisons
        /// between two TStringA values bind here.
        /// </summary>
        public static bool operator ==(TStringA a, TStringA b)
        {
            if (Object.ReferenceEquals(a, null))
            {
                if (Object.ReferenceEquals(b, null))
                {
                    // null == null = true.
                    return true;
                }
                // Only the left side is null.
                return false;
            }
            // Equals handles case of null on right side.
            return a.Equals(b);
        }

        public static bool operator !=(TStringA a, TStringA b)
        {
            if (Object.ReferenceEquals(a, null))
            {
                if (Object.ReferenceEquals(b, null))
                {
                    // null == null = true;
                    return false;
                }
                // Only the left side is null.
                return true;
            }
            return !a.Equals(b);
        }
    }

    /// <summary>
    /// UTF-16 wrapper. IsUnicode true selects Encoding.Unicode for writing and reading and doubles
    /// the computed size.
    /// </summary>
    [DebuggerDisplay("Value = {m_value}")]
    [TypeConverter(typeof(BrimetoConverter))] 
    [Data]
    public class TStringW : TStringBase<TStringW>, ICalrivoTypeParseString
    {
        public TStringW() : base() { }

        public TStringW(String s) : base(s) { }

        public override ushort Type_Id
        {
            get
            {
                return Globals.TypeId_TStringW;
            }
        }

        public override bool IsUnicode
        {
            get { return true; }
        }

        #region Auto Cast's

        public static implicit operator String(TStringW other)
        {
            return other.m_value;
        }
        public static implicit operator TStringW(String other)
        {
            // Goes through the constructor and Value, so truncation and sizing apply.
            return new TStringW(other);
        }

        #endregion

        public static bool operator ==(TStringW a, TStringW b)
        {
            if (Object.ReferenceEquals(a, null))
            {
                if (Object.ReferenceEquals(b, null))
                {
                    // null == null = true.
                    return true;
                }
                // Only the left side is null.
                return false;
            }
            // Equals handles case of null on right side.
            return a.Equals(b);
        }

        public static bool operator !=(TStringW a, TStringW b)
        {
            if (Object.ReferenceEquals(a, null))
            {
                if (Object.ReferenceEquals(b, null))
                {
                    // null == null = true;
                    return false;
                }
                // Only the left side is null.
                return true;
            }
            return !a.Equals(b);
        }

        public static TStringW FromBinaryStream(System.IO.BinaryReader reader)
        {
            // The count of 1 has no effect; the byte count comes from the stream's own length
            // prefix.
            TStringW v = new TStringW();
            v.ParseBinaryStream(reader, 1);
            return v;
        }

        public override bool Equals(Object obj)
        {
            // Forwards to TStringBase, which matches TStringW instances and plain strings by text.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
