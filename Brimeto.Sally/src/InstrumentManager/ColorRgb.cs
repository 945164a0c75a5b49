using System;
using Brimeto.Types;
using System.IO;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Contains the RGB color.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DataAttribute]
    public class ColorRgb : DeviceValueType
	{
        /// <summary>
        /// TypeId for this data type.
        /// </summary>
        public const ushort TypeId = 0x0E06; // 3590

        /// <summary>
        /// Private field R-color.
        /// </summary>
        private TU8 r;

        /// <summary>
        /// Private field G-color.
        /// </summary>
        private TU8 g;

        /// <summary>
        /// Private field B-color.
        /// </summary>
        private TU8 b;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ColorRgb()
        {
            // Each channel is a fresh instance so that Equals and ToBinaryStream can call into it.
            this.r = new TU8();
            this.g = new TU8();
            this.b = new TU8();
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="r">Init value for R.</param>
        /// <param name="g">Init value for G.</param>
        /// <param name="b">Init value for B.</param>
        public ColorRgb(TU8 r, TU8 g, TU8 b)
        {
            // Channels are stored as given, with no null checks.
            this.r = r;
            this.g = g;
            // The parameter b hides the field b, so this assignment needs the this prefix.
            this.b = b;
        }

        /// <summary>
        /// Gets or sets the private member r.
        /// R-color.
        /// </summary>
        [Description(null)]
        public TU8 R
        {
            get { return r; }
            set { r = value; }
        }

        /// <summary>
        /// Gets or sets the private member g.
        /// G-color.
        /// </summary>
        [Description(null)]
        public TU8 G
        {
            get { return g; }
            set { g = value; }
        }

        /// <summary>
        /// Gets or sets the private member b.
        /// B-color.
        /// </summary>
        [Description(null)]
        public TU8 B
        {
            get { return b; }
            set { b = value; }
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
            // A constant hash stays consistent with Equals after a channel is changed. All colours
            // share one hash bucket.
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
            // Only an exact ColorRgb compares by channels; other types are passed to base.Equals.
            if (obj.GetType() == typeof(ColorRgb))
            {
                ColorRgb comp = (ColorRgb)obj;
                if (!r.Equals(comp.r))
                    return false;
                if (!g.Equals(comp.g))
                    return false;
                if (!b.Equals(comp.b))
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
        public static bool operator ==(ColorRgb a, ColorRgb b)
        {
            // In this static operator, a and b are the parameters and not the fields. The object
            // casts make these reference checks.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            // A null b makes Equals return false.
            return a.Equals(b);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="a">First object.</param>
        /// <param name="b">Second object.</param>
        /// <returns></returns>
        public static bool operator !=(ColorRgb a, ColorRgb b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Wire layout is red, green, blue. ScanDataXyzRgb writes this layout right after the
        /// coordinates.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                r.ToBinaryStream(writer);
                g.ToBinaryStream(writer);
                // Here b is the blue field, because no parameter hides it in this method.
                b.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads red, green, blue in the order ToBinaryStream writes them.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out r);
                Globals.UnPack(reader, out g);
                Globals.UnPack(reader, out b);
                // PARSED is set only once all three channels have been read.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception)
            {
                // Channels read before the failure keep their new values, so the colour is partial
                // when FAILED is set.
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
