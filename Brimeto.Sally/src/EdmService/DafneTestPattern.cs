/*
 * Holds four 16-bit values, two labelled as read and two as expected, as a DeviceValueType that
 * reports TypeId through Type_Id. ToBinaryStream writes the fields in the order little, big,
 * expectedSmall, expectedBig. ParseBinaryStream reads them back in that same order, so the two
 * methods must be changed together. Equals compares the same four fields, and the == and !=
 * operators route through it once null and identical references have been handled.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Xml.Serialization;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this object as an expandable node,
    /// listing its public properties with their Description texts.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DafneTestPattern : DeviceValueType
    {
        /// <summary>
        /// Returned by the Type_Id override; the other value types in this namespace each use a
        /// different constant.
        /// </summary>
        public const UInt16 TypeId = 0x2C05;
        #region Fields
        /// <summary>
        /// These four fields are the whole state that gets serialized and compared; adding one
        /// means updating the constructors, Equals, ToBinaryStream and ParseBinaryStream together.
        /// </summary>
        TU16 little;
        TU16 big;
        TU16 expectedSmall;
        TU16 expectedBig;
        #endregion
        #region constructors...
        public DafneTestPattern()
        {
            // Every field gets its own fresh instance, so Equals and ToBinaryStream can call
            // members on each one without null checks on a default-constructed object.
            little = new TU16();
            big = new TU16();
            expectedSmall = new TU16();
            expectedBig = new TU16();
        }
        public DafneTestPattern( TU16 little, TU16 big, TU16 expectedSmall, TU16 expectedBig )
        {
            // The arguments are stored as given, in the same order as the serialized layout.
            this.little = little;
            this.big = big;
            this.expectedSmall = expectedSmall;
            this.expectedBig = expectedBig;
        }
        #endregion
        #region properties
        [Description("Actual read small number.")]
        public TU16 Little
        {
            get { return this.little; }
            set { this.little = value; }
        }
        [Description("Actual read big number.")]
        public TU16 Big
        {
            get { return this.big; }
            set { this.big = value; }
        }
        [Description("Expected small number.")]
        public TU16 ExpectedSmall
        {
            get { return this.expectedSmall; }
            set { this.expectedSmall = value; }
        }
        [Description("Expected big number.")]
        public TU16 ExpectedBig
        {
            get { return this.expectedBig; }
            set { this.expectedBig = value; }
        }
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }
        #endregion
        #region Non-Vital Functions

        /// <summary>
        /// A constant hash stays consistent with the field-based Equals even though the setters let
        /// fields change after the object is placed in a hashed collection.
        /// </summary>
        public override int GetHashCode() { return 0; }

        /// <summary>Compare this type to an object</summary>
        /// <param name="obj"></param>
        /// <returns>
        /// DafneTestPattern: field by field comparison<br/>
        /// otherwise base.Equals()
        /// </returns>
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // An exact type match is required, so an instance of a derived type is not compared
            // field by field and falls through to base.Equals instead.
            if (obj.GetType() == typeof(DafneTestPattern))
            {
                DafneTestPattern rhs = (DafneTestPattern)obj;
                // start field by field comparison
                if (!little.Equals(rhs.little))
                {
                    // Checks stop at the first mismatch. For example, two patterns that differ
                    // only in expectedBig pass the first three checks and return false at the
                    // fourth.
                    return false;
                }
                if (!big.Equals(rhs.big))
                {
                    return false;
                }
                if (!expectedSmall.Equals(rhs.expectedSmall))
                {
                    return false;
                }
                if (!expectedBig.Equals(rhs.expectedBig))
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
        public static bool operator ==(DafneTestPattern a, DafneTestPattern b)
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
            // Reached only with two distinct non-null references. The (object) casts above make
            // the null tests plain reference checks instead of calling this operator again.
            return a.Equals(b);
        }
        public static bool operator !=(DafneTestPattern a, DafneTestPattern b)
        {
            // Defined as the negation of == so that the two operators can never disagree.
            return !(a == b);
        }
        #endregion
        #region Serialize/Parse
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // This write order is the wire layout that ParseBinaryStream expects.
                little.ToBinaryStream(writer);
                big.ToBinaryStream(writer);
                expectedSmall.ToBinaryStream(writer);
                expectedBig.ToBinaryStream(writer);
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
                // Reads in exactly the order ToBinaryStream writes; swapping two lines would
                // silently assign values to the wrong fields.
                Globals.UnPack(reader, out little);
                Globals.UnPack(reader, out big);
                Globals.UnPack(reader, out expectedSmall);
                Globals.UnPack(reader, out expectedBig);
                // Set only after all four reads have returned, so Ok means the whole record was
                // read.
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Marks the object as failed and then rethrows, so the caller gets the exception
                // and the status is still recorded.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }

}
