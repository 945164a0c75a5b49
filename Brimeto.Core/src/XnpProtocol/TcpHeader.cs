using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


///<Summary>
/// Contains data types and class interfaces for XNP sensor controll and management
/// </Summary>
namespace Brimeto.Core.XnpProtocol
{
    /// <summary>
    /// XNP Tcp message header.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Data]
    public class TcpHeader : DeviceValueType
    {

        /// <summary>
        /// Type identifier for TcpHeader, see <see cref="DeviceValueType"/>
        /// </summary>
        public new const UInt16 TypeId = 29972;

        #region Private  Properties
        /// <summary>
        /// Four TU8 fields in wire order: two key bytes, the message type, then the version.
        /// </summary>
        TU8 m_CKeyA;
        TU8 m_CKeyB;
        TU8 m_CType;
        TU8 m_CVersion;
        #endregion


        #region Statically declared constructors
        /// <summary>
        /// Default constructor of class TcpHeader.
        /// Base types are allocated
        /// </summary>
        public TcpHeader() : base()
        {
            // Only the default constructor seeds the key bytes with these fixed values. Type and
            // version start at 0.
            m_CKeyA = new TU8(0x4D);
            m_CKeyB = new TU8(0x53);
            m_CType = new TU8(0x0);
            m_CVersion = new TU8(0x0);
        }

        /// <summary>
        /// Constructor of class TcpHeader.
        /// </summary>
        public TcpHeader(TU8 m_CKeyA, TU8 m_CKeyB, TU8 m_CType, TU8 m_CVersion)
        {
            // The key bytes are taken as given and are not checked against the values the default
            // constructor uses.
            this.m_CKeyA = m_CKeyA;
            this.m_CKeyB = m_CKeyB;
            this.m_CType = m_CType;
            this.m_CVersion = m_CVersion;
        }

        #endregion

         #region Structural Properties Declared
        [Description("")]
        public TU8 M_CKeyA
        {
            get { return m_CKeyA; }
            set { m_CKeyA = value; }
        }

        [Description("")]
        public TU8 M_CKeyB
        {
            get { return m_CKeyB; }
            set { m_CKeyB = value; }
        }

        [Description("")]
        public TU8 M_CType
        {
            get { return m_CType; }
            set { m_CType = value; }
        }

        [Description("")]
        public TU8 M_CVersion
        {
            get { return m_CVersion; }
            set { m_CVersion = value; }
        }
        #endregion


         #region DeviceValueType Overrides
         /// <summary>
         /// Overrides for DeviceValueType which overrides the ValueType
         /// </summary>
         /// <see cref="DeviceValueType"/>
         #region Type_Id Property Override
         /// <summary>
         /// Type_Id Property Override. When writing/reading from a stream the type of the data field to be parsed
         /// is based on this unique id.
         /// </summary>
         /// <returns>The type id of this class. <see cref="TypeId"/></returns>
        public override UInt16 Type_Id
        {
            // Id 29972 selects TcpHeader when reading, so it must stay unique among
            // DeviceValueType ids.
            get { return TcpHeader.TypeId; }
        }
        #endregion

        /// <summary>
        /// Overridden together with Equals; returns the same value for every instance.
        /// </summary>
        /// <returns>Always 0</returns>
        public override int GetHashCode()
        {
            // A constant hash keeps equal headers together although every field is settable.
            // Lookups are decided by Equals.
            return 0;
        }

        /// <summary>
        /// Determines if an object is equal to this (all internal values must match)
        /// </summary>
        /// <param name="obj">The object to compare to</param>
        /// <returns>True if values of this and obj match</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an exact TcpHeader is compared field by field. Derived types go to base.Equals.
            if (obj.GetType() == typeof(TcpHeader))
            {
                TcpHeader c = (TcpHeader)obj;
                // Key bytes are compared like any other field, so a parsed header equals a default
                // one only if the keys, type and version all match.
                if (!this.m_CKeyA.Equals(c.m_CKeyA))
                    return false;
                if (!this.m_CKeyB.Equals(c.m_CKeyB))
                    return false;
                if (!this.m_CType.Equals(c.m_CType))
                    return false;
                if (!this.m_CVersion.Equals(c.m_CVersion))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Operator == overload
        /// </summary>
        /// <param name="a">The first of two objects</param>
        /// <param name="b">The second of two objects</param>
        /// <returns>Whether all internal values are equal</returns>
        public static bool operator ==(TcpHeader a, TcpHeader b)
        {
            // Two nulls are equal and a null left side alone is unequal. A null right side reaches
            // Equals and gives false.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        /// <summary>
        /// Operator != overload
        /// </summary>
        /// <param name="a">The first of two objects</param>
        /// <param name="b">The second of two objects</param>
        /// <returns>Whether all internal values are not equal</returns>
        public static bool operator !=(TcpHeader a, TcpHeader b)
        {
            return !(a == b);
        }
         /// <summary>
         /// This method takes all of the internal properties and writes them to the stream 
         /// in the correct order. A try catch is used to catch any exceptions as they are all thrown.
         /// </summary>
         /// <param name="writer"> The outgoing message stream to append internal values to in a binary stream. </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The key bytes lead the header. ParseBinaryStream must read the four fields in
                // this same order.
                this.m_CKeyA.ToBinaryStream(writer);
                this.m_CKeyB.ToBinaryStream(writer);
                this.m_CType.ToBinaryStream(writer);
                this.m_CVersion.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                // A bare throw keeps the stack trace. Bytes already written remain in the writer.
                throw;
            }
        }

        /// <summary>
        /// This method converts all of the bytes in the input stream into the internal properties that
        /// TcpHeader is made of. A try catch is used to catch any general exceptions.
        /// </summary>
        /// <param name="reader"> reader The incoming binary stream to parse the internal values of TcpHeader from. </param>
        /// <param name="count">The total amount of bytes to read from the incoming binary stream and parse it's internal values from.</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Parsing accepts whatever key bytes arrive. Nothing here compares them with the
                // default values.
                Globals.UnPack(reader, out m_CKeyA);
                Globals.UnPack(reader, out m_CKeyB);
                Globals.UnPack(reader, out m_CType);
                Globals.UnPack(reader, out m_CVersion);
                // This status is set only once all four fields have been read.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // The reader may be left inside the header. The status is reset before the
                // exception continues.
                Parsed = ParsedStatus.Unparsed;
                throw;
            }
        }
        #endregion

    }
}
