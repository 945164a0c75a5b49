using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Brimeto.Types
{
    /// <summary>
    /// A blob or data block sent or received from the FI-1
    /// </summary>
    [Data]
    [DebuggerDisplay("Value = {data}")]
    [TypeConverter(typeof(BrimetoConverter))]
    public class TBlob : CalrivoType, ICalrivoTypeParseString
    {
        /// <summary>
        /// Data bytes  
        /// </summary>
        protected byte[] data = null;

        /// <summary>
        /// Number of data bytes logically contained in the data buffer
        /// </summary>
        [XmlIgnore]
        public int Length
        {
            get 
            { 
                // A null buffer reports a length of zero instead of throwing.
                if (data!=null) return data.Length; 
                return 0; 
            }
        }

        /// <summary>
        /// Returns the typeId for FI-1 Framework communication.
        /// </summary>
        [XmlIgnore]
        public override ushort Type_Id { get { return Globals.TypeId_TBlob; } }

        /// <summary>
        /// Returns the intrinsic system type, from above &lt;see&gt;xnp_type&lt;/see&gt;
        /// </summary>
        [XmlIgnore]
        public override Type SystemType { get { return typeof(Byte[]); } }


        /// <summary>
        /// Protected Data member, used as a backing store to ensure
        /// size calculation is performed after a change is made.
        /// </summary>
        [XmlArray(ElementName="Value")]
        public Byte[] Data
        {
            get { return this.data; }

            set
            {
                // Every assignment, constructors included, goes through this setter so that
                // m_nSizeInBytes stays equal to the buffer length.
                this.data = value;
                CalculateSize();
            }
        }


        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TBlob() : base(0) { }

        /// <summary>
        /// Create a buffer of size.  All bytes are 
        /// intitialized to 0x0;
        /// </summary>
        /// <param name="size"></param>
        public TBlob(int size) : base(0)
        {
            Data = new byte[size];
        }


        /// <summary>
        /// Create a buffer of size specified by data.
        /// size is set to data.Length.
        /// </summary>
        /// <param name="data"></param>
        public TBlob(byte[] data) : base(0)
        {
            Data = data;
        }

        /// <summary>
        /// Retrieve a section of the memory stream in to this array
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="index"></param>
        /// <param name="count"></param>
        public TBlob(MemoryStream stream, int index, int count) : base(0)
        {
            // The caller's stream position is saved and restored, so reading the blob does not
            // move the stream.
            long sourcePos = stream.Position;
            stream.Seek(index, SeekOrigin.Begin);
            Data = new byte[count];
            // Read may return fewer bytes than count near the end of the stream; any remaining
            // bytes stay zero.
            stream.Read(Data, 0, count);
            stream.Seek(sourcePos, SeekOrigin.Begin);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Size calculation
        /// </summary>
        /// <returns></returns>
        public long CalculateSize()
        {
            // if already null, then return 0
            if (Data == null)
                return 0;

            // For a null buffer the method returns early, so m_nSizeInBytes keeps its earlier
            // value.
            m_nSizeInBytes = data.Length;
            return m_nSizeInBytes;
        }

        /// <summary>
        /// Reads a blob from a binary stream.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static TBlob FromBinaryStream(BinaryReader reader)
        {
            TBlob blob;
            Globals.UnPack(reader, out blob);
            return blob;
        }

        /// <summary>
        /// Parses a string in format => [00000011] Data
        /// </summary>
        /// <param name="sValue"></param>
        public override void ParseString(string sValue)
        {
            try
            {
                // If the value contains the string, we remove it as this is only used for debugging.
                if (sValue.Contains("]"))
                    Data = HexConverter.GetBytes(sValue.Remove(0, sValue.IndexOf(']') + 1));
                else
                    Data = HexConverter.GetBytes(sValue);
            }
            catch (Exception ex)
            {
                // Any parse failure is wrapped so that callers only need to handle
                // ArgumentException.
                throw new ArgumentException("Could not parse the input string", ex);
            }
        }

        /// <summary>
        /// Writes a blob of data to a binary stream
        /// </summary>
        /// <param name="writer"></param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            if (Data == null)
            {
                // A null blob is written as a zero length with no payload, so after a round trip
                // it reads back as an empty array.
                writer.Write((TU32)0);
                return;
            }

            // The layout is a TU32 length prefix followed by the raw bytes; ParseBinaryStream
            // expects the same order.
            writer.Write((TU32)data.Length);
            writer.Write(data);
        }

        /// <summary>
        /// Reads a BLOB from a binary stream
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="count"></param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            TU32 udata = new TU32();
            // The count argument is ignored because the length comes from the stream's own prefix.
            udata.ParseBinaryStream(reader, 1);

            var length = (int)udata;
            // ReadBytes returns fewer bytes if the stream ends early, so Length can be smaller
            // than the prefix.
            Data = reader.ReadBytes(length);
        }

        /// <summary>
        /// Returns a string of format => [00000011] Data
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The length is printed as 8 hex digits, for example 17 bytes gives "[00000011]".
            return string.Format("[{0:x8}] {1}", Length, 
                HexConverter.ToString (data, " ", ""));
        }

        /// <summary>
        /// Returns true if the all the bytes in the input byte[] are equal 
        /// to the bytes in the blob
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return base.Equals(obj);

            if (obj is TBlob ||
                obj.GetType().IsSubclassOf(typeof(TBlob)) ||
                obj is byte[])
            {
                // A byte[] compares by content, so a blob equals a byte array holding the same
                // bytes.
                byte[] other = (obj is byte[]) ? (byte[])obj : ((TBlob)obj).data;
                // Two null buffers are equal; a null and a non-null buffer are not.
                if (data == null || other == null)
                    return data == other;

                return data.SequenceEqual(other);
            }

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Hashes the buffer content, so blobs that are equal by content hash the same.
            if (data == null) return 0;
            int hash = 17;
            unchecked { foreach (byte b in data) hash = hash * 31 + b; }
            return hash;
        }
        #endregion

        /// <summary>
        /// Implements the == .equals operator.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(TBlob a, TBlob b)
        {
            if (object.ReferenceEquals(a, null))
                return object.ReferenceEquals(b, null);

            return a.Equals(b);
        }

        /// <summary>
        /// Implements the != not-equals operator.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator !=(TBlob a, TBlob b)
        {
            if (object.ReferenceEquals(a, null))
                return !object.ReferenceEquals(b, null);

            return !a.Equals(b);
        }

        public static implicit operator byte[](TBlob other)
        {
            // A null TBlob throws NullReferenceException here.
            return other.data;
        }

        public static explicit operator TBlob(byte[] other)
        {
            // The array is wrapped, not copied, so later changes to it show in the blob.
            return new TBlob(other);
        }
    }
}
