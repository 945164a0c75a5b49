using System;
using Brimeto.Types;
using System.IO;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Contains a spherical angle.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DataAttribute]
    public class SphericalAngle : DeviceValueType
	{
        /// <summary>
        /// TypeId for this data type.
        /// </summary>
        public const ushort TypeId = 0x0E01; // 3585

        /// <summary>
        /// Private field for Ha.
        /// </summary>
        private TD64 ha;

        /// <summary>
        /// Private field for Va.
        /// </summary>
        private TD64 va;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SphericalAngle()
        {
            // Both angles get fresh instances because Equals and ToBinaryStream call into each of
            // them.
            ha = new TD64();
            va = new TD64();
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="ha">Init value for Ha.</param>
        /// <param name="va">Init value for Va.</param>
        public SphericalAngle(TD64 ha, TD64 va)
        {
            // Stored as given, with no null check. Values are in radians, matching the property
            // descriptions.
            this.ha = ha;
            this.va = va;
        }

        /// <summary>
        /// Gets or sets the private member horisontal angle.
        /// </summary>
        [Description("Horisontal angle [rad]")]
        public TD64 Ha
        {
            get { return ha; }
            set { ha = value; }
        }

        /// <summary>
        /// Gets or sets the private member vertical angle.
        /// </summary>
        [Description("Vertical angle [rad]")]
        public TD64 Va
        {
            get { return va; }
            set { va = value; }
        }

        /// <summary>
        /// Gets the type Id associated with this data type.
        /// </summary>
        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>Hash code, always zero.</returns>
        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals after Ha or Va is reassigned. All
            // instances share one hash bucket.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an exact SphericalAngle compares by angles; other types, subclasses included,
            // use base.Equals.
            if (obj.GetType() == typeof(SphericalAngle))
            {
                SphericalAngle comp = (SphericalAngle)obj;
                // Angles are compared through their own Equals. Comparing with a tolerance would
                // need a change here.
                if (!ha.Equals(comp.ha))
                    return false;
                if (!va.Equals(comp.va))
                    return false;
                else
                    return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="a">First object.</param>
        /// <param name="b">Second object.</param>
        /// <returns></returns>
        public static bool operator ==(SphericalAngle a, SphericalAngle b)
        {
            // Reference checks through object avoid calling this operator recursively.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="a">First object.</param>
        /// <param name="b">Second object.</param>
        /// <returns></returns>
        public static bool operator !=(SphericalAngle a, SphericalAngle b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Wire layout is horizontal angle, then vertical angle. Swapping the order on only one
        /// side silently exchanges Ha and Va.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ha.ToBinaryStream(writer);
                va.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads Ha before Va, matching ToBinaryStream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out ha);
                Globals.UnPack(reader, out va);
                // PARSED is set only after both angles have been read.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception)
            {
                // If reading Va fails, Ha keeps the value already read.
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
