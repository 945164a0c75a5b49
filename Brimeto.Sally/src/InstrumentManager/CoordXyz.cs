using System;
using Brimeto.Types;
using System.IO;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// CoordXyz contains the cartesian stationcoordinates X, Y, Z.
    /// </summary>
    [DataAttribute]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CoordXyz : DeviceValueType
	{
        /// <summary>
        /// TypeId for this data type.
        /// </summary>
        public const ushort TypeId = 0x0E05; // 3589

        /// <summary>
        /// Private field X-coordinate. Unit is [m].
        /// </summary>
        private TD32 x;

        /// <summary>
        /// Private field Y-coordinate. Unit is [m].
        /// </summary>
        private TD32 y;

        /// <summary>
        /// Private field Z-coordinate. Unit is [m].
        /// </summary>
        private TD32 z;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CoordXyz()
        {
            // Each coordinate is a fresh instance so that Equals and ToBinaryStream work on a
            // record that was never parsed.
            this.x = new TD32();
            this.y = new TD32();
            this.z = new TD32();
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="x">Init value for X.</param>
        /// <param name="y">Init value for Y.</param>
        /// <param name="z">Init value for Z.</param>
        public CoordXyz(TD32 x, TD32 y, TD32 z)
        {
            // Coordinates are stored as given, in metres, with no null or range checks.
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Gets or sets the private member x.
        /// X-coordinate. Unit is [m].
        /// </summary>
        [Description(null)]
        public TD32 X
        {
            get { return x; }
            set { x = value; }
        }

        /// <summary>
        /// Gets or sets the private member y.
        /// Y-coordinate. Unit is [m].
        /// </summary>
        [Description(null)]
        public TD32 Y
        {
            get { return y; }
            set { y = value; }
        }

        /// <summary>
        /// Gets or sets the private member z.
        /// Z-coordinate. Unit is [m].
        /// </summary>
        [Description(null)]
        public TD32 Z
        {
            get { return z; }
            set { z = value; }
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
            // A constant hash stays consistent with Equals after X, Y or Z is reassigned, at the
            // cost of one shared bucket.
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
            // Only an exact CoordXyz compares coordinates; subclasses and other types fall to
            // base.Equals.
            if (obj.GetType() == typeof(CoordXyz))
            {
                CoordXyz comp = (CoordXyz)obj;
                // Coordinates are compared through their own Equals, with no tolerance. Nearly
                // identical points may therefore be unequal.
                if (!x.Equals(comp.x))
                    return false;
                if (!y.Equals(comp.y))
                    return false;
                if (!z.Equals(comp.z))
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
        public static bool operator ==(CoordXyz a, CoordXyz b)
        {
            // Object casts force reference comparison and keep this operator from calling itself.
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
        public static bool operator !=(CoordXyz a, CoordXyz b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Wire layout is x, y, z. ScanDataXyzRgb writes this layout as the first part of its own.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                x.ToBinaryStream(writer);
                y.ToBinaryStream(writer);
                z.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads x, y, z in the order ToBinaryStream writes them.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out x);
                Globals.UnPack(reader, out y);
                Globals.UnPack(reader, out z);
                // PARSED is set only after all three coordinates have been read.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception)
            {
                // Coordinates read before the failure keep their new values when FAILED is set.
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
