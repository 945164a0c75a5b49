/*
 * Holds a pair of TD64 values named frequency and amplitude as a DeviceValueType that reports
 * TypeId through Type_Id. ToBinaryStream writes frequency and then amplitude. ParseBinaryStream
 * reads them back in that order and records success or failure in Parsed. Equals compares both
 * fields, and the == and != operators delegate to it after handling null and identical references.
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
    /// ExpandableObjectConverter makes a property grid show this object as an expandable node
    /// holding its two properties.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FrequencyComponent : DeviceValueType
    {
        /// <summary>
        /// Returned by Type_Id; the other value types in this namespace each use a different
        /// constant.
        /// </summary>
        public const UInt16 TypeId = 0x2C03;
        #region Fields
        TD64 frequency;
        TD64 amplitude;
        #endregion
        #region constructors...
        public FrequencyComponent()
        {
            // Both fields start as fresh instances, so Equals and ToBinaryStream can use them on a
            // default-constructed object without null checks.
            frequency = new TD64();
            amplitude = new TD64();
        }
        public FrequencyComponent( TD64 frequency, TD64 amplitude )
        {
            this.frequency = frequency;
            this.amplitude = amplitude;
        }
        #endregion
        #region properties
        [Description("")]
        public TD64 Frequency
        {
            get { return this.frequency; }
            set { this.frequency = value; }
        }
        [Description("")]
        public TD64 Amplitude
        {
            get { return this.amplitude; }
            set { this.amplitude = value; }
        }
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }
        #endregion
        #region Non-Vital Functions

        /// <summary>
        /// A constant hash keeps hashing consistent with Equals while the setters still allow
        /// either field to change.
        /// </summary>
        public override int GetHashCode() { return 0; }

        /// <summary>Compare this type to an object</summary>
        /// <param name="obj"></param>
        /// <returns>
        /// FrequencyComponent: field by field comparison<br/>
        /// otherwise base.Equals()
        /// </returns>
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an exact FrequencyComponent is compared field by field; derived types and any
            // other type go to base.Equals.
            if (obj.GetType() == typeof(FrequencyComponent))
            {
                FrequencyComponent rhs = (FrequencyComponent)obj;
                // start field by field comparison
                if (!frequency.Equals(rhs.frequency))
                {
                    // Returns on the first differing field. For example, two components with equal
                    // frequency but different amplitude fail at the second check.
                    return false;
                }
                if (!amplitude.Equals(rhs.amplitude))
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
        public static bool operator ==(FrequencyComponent a, FrequencyComponent b)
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
            // Both references are non-null and distinct here. The (object) casts above keep the
            // null checks from re-entering this operator.
            return a.Equals(b);
        }
        public static bool operator !=(FrequencyComponent a, FrequencyComponent b)
        {
            // Kept as the exact negation of == so both operators always agree.
            return !(a == b);
        }
        #endregion
        #region Serialize/Parse
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Frequency then amplitude is the wire layout that ParseBinaryStream relies on.
                frequency.ToBinaryStream(writer);
                amplitude.ToBinaryStream(writer);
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
                // The read order must mirror ToBinaryStream; reversing it would swap the two
                // values without any error.
                Globals.UnPack(reader, out frequency);
                Globals.UnPack(reader, out amplitude);
                // Reached only when both reads succeeded.
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Records the failure, then rethrows the same exception to the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }

}
