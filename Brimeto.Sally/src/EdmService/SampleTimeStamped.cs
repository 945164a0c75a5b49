/*
 * Holds one TU32 time value and one TD64 sample value as a DeviceValueType that reports TypeId
 * through Type_Id. ToBinaryStream writes time and then sample. ParseBinaryStream reads the two
 * back in that order and sets Parsed to Ok or Failed. Equals compares both fields, and the == and
 * != operators delegate to it after handling null and identical references.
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
    /// ExpandableObjectConverter lets a property grid expand this object to show Time and Sample
    /// with their Description texts.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SampleTimeStamped : DeviceValueType
    {
        /// <summary>
        /// Returned by Type_Id; the other value types in this namespace each use a different
        /// constant.
        /// </summary>
        public const UInt16 TypeId = 0x2C04;
        #region Fields
        TU32 time;
        TD64 sample;
        #endregion
        #region constructors...
        public SampleTimeStamped()
        {
            // Fresh instances for both fields let Equals and ToBinaryStream work on a
            // default-constructed object without null checks.
            time = new TU32();
            sample = new TD64();
        }
        public SampleTimeStamped( TU32 time, TD64 sample )
        {
            this.time = time;
            this.sample = sample;
        }
        #endregion
        #region properties
        [Description("Time in ps from trig of laser pulse to sample is taken.")]
        public TU32 Time
        {
            get { return this.time; }
            set { this.time = value; }
        }
        [Description("Value, possible averaged from several laser shot if so requested.")]
        public TD64 Sample
        {
            get { return this.sample; }
            set { this.sample = value; }
        }
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }
        #endregion
        #region Non-Vital Functions

        /// <summary>
        /// A constant hash cannot contradict the field-based Equals, even after a setter changes a
        /// field.
        /// </summary>
        public override int GetHashCode() { return 0; }

        /// <summary>Compare this type to an object</summary>
        /// <param name="obj"></param>
        /// <returns>
        /// SampleTimeStamped: field by field comparison<br/>
        /// otherwise base.Equals()
        /// </returns>
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // An exact type match is required. A derived instance therefore takes the base.Equals
            // path and is not compared field by field.
            if (obj.GetType() == typeof(SampleTimeStamped))
            {
                SampleTimeStamped rhs = (SampleTimeStamped)obj;
                // start field by field comparison
                if (!time.Equals(rhs.time))
                {
                    // Stops at the first difference. For example, samples taken at different times
                    // are unequal even when their values match.
                    return false;
                }
                if (!sample.Equals(rhs.sample))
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
        public static bool operator ==(SampleTimeStamped a, SampleTimeStamped b)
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
            // Only distinct, non-null references reach this line. The (object) casts above avoid
            // recursing into this operator.
            return a.Equals(b);
        }
        public static bool operator !=(SampleTimeStamped a, SampleTimeStamped b)
        {
            // Negation of == keeps the two operators consistent.
            return !(a == b);
        }
        #endregion
        #region Serialize/Parse
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The two fields have different types, so this order also fixes where the 32-bit
                // and the 64-bit parts sit in the stream.
                time.ToBinaryStream(writer);
                sample.ToBinaryStream(writer);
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
                // Must read time before sample to match ToBinaryStream; the reverse order would
                // misread the stream because the two types differ.
                Globals.UnPack(reader, out time);
                Globals.UnPack(reader, out sample);
                // Set only after both reads have returned.
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Marks the object as failed before rethrowing, so the caller sees the exception
                // and can also check Parsed.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }

}
