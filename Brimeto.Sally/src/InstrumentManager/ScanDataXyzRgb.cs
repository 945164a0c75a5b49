using System;
using Brimeto.Types;
using System.IO;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Type contains the cartesian stationcoordinates X,Y,Z and color.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DataAttribute]
    public class ScanDataXyzRgb : DeviceValueType
	{
        /// <summary>
        /// TypeId for this data type.
        /// </summary>
        public const ushort TypeId = 0x0E03; // 3587

        /// <summary>
        /// Private field for Coord.
        /// </summary>
        private CoordXyz coord;
        
        /// <summary>
        /// Private field for Color.
        /// </summary>
        private ColorRgb color;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ScanDataXyzRgb()
        {
            // Both parts start as fresh instances so that Equals and ToBinaryStream can call into
            // them.
            this.coord = new CoordXyz();
            this.color = new ColorRgb();
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="coord">Init value for Coord.</param>
        /// <param name="color">Init value for Color.</param>
        public ScanDataXyzRgb(CoordXyz coord, ColorRgb color)
        {
            // Both references are stored as given, with no null check. Mutating the passed objects
            // later also changes this record.
            this.coord = coord;
            this.color = color;
        }

        /// <summary>
        /// Gets or sets the private member coord.
        /// </summary>
        [Description(null)]
        public CoordXyz Coord
        {
            get { return coord; }
            set { coord = value; }
        }

        /// <summary>
        /// Gets or sets the private member color.
        /// </summary>
        [Description(null)]
        public ColorRgb Color
        {
            get { return color; }
            set { color = value; }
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
            // A constant hash stays consistent with Equals after Coord, Color or their members
            // change. All points share one hash bucket.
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
            // Only an exact ScanDataXyzRgb compares by coordinate and colour; other types go to
            // base.Equals.
            if (obj.GetType() == typeof(ScanDataXyzRgb))
            {
                ScanDataXyzRgb comp = (ScanDataXyzRgb)obj;
                // Delegates to CoordXyz and ColorRgb equality, so every coordinate and channel
                // must match.
                if (!coord.Equals(comp.coord))
                    return false;
                if (!color.Equals(comp.color))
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
        public static bool operator ==(ScanDataXyzRgb a, ScanDataXyzRgb b)
        {
            // The object casts keep these null tests as reference checks and avoid recursion.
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
        public static bool operator !=(ScanDataXyzRgb a, ScanDataXyzRgb b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Wire layout is x, y, z from Coord, then r, g, b from Color. Six values follow each other
        /// with no separator.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                coord.ToBinaryStream(writer);
                color.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the coordinate before the colour, matching ToBinaryStream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out coord);
                Globals.UnPack(reader, out color);
                // PARSED is set only after both parts have been read.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception)
            {
                // If the colour fails, Coord has already been replaced, so the record is partial
                // when FAILED is set.
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
