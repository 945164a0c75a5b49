/*
 * Holds one sample of a PID controller's state as data type 4609: eight TD64 signal terms, two
 * TU32 counters and a TD32 supply voltage. ToBinaryStream writes the eleven fields in declaration
 * order, from r through vdrive, and ParseBinaryStream reads them back in that order, so the wire
 * layout depends on field order. Equals compares all eleven fields, and == and != delegate to it.
 * GetHashCode returns 0 for every instance, so equal objects share a hash. The full constructor
 * takes its arguments in the same order as the wire layout.
 */
namespace Brimeto.Sally.DeflectionService
{
    using System;
    using System.ComponentModel;
    using Brimeto.Types.Devices;
    using Brimeto.Types;


    /// <summary>The state of the PID-controller.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DataAttribute()]
    public class PidControllerState : DeviceValueType
    {
        /// <summary>
        /// Same value that Type_Id returns; both literals must be changed together.
        /// </summary>
        public const ushort TypeId = 4609;
        private TD64 r;
        private TD64 y;
        private TD64 e;
        private TD64 f;
        private TD64 p;
        private TD64 i;
        private TD64 d;
        private TD64 u;
        private TU32 n;
        private TU32 t;
        /// <summary>
        /// vdrive is built from a Single, unlike the TD64 fields, which take a double.
        /// </summary>
        private TD32 vdrive;

        public PidControllerState()
        {
            this.r = new TD64( 0.0 );
            this.y = new TD64( 0.0 );
            this.e = new TD64( 0.0 );
            this.f = new TD64( 0.0 );
            this.p = new TD64( 0.0 );
            this.i = new TD64( 0.0 );
            this.d = new TD64( 0.0 );
            this.u = new TD64( 0.0 );
            // n starts at an explicit zero, while t below uses TU32's parameterless constructor
            // instead.
            this.n = new TU32( (UInt32)0 );
            this.t = new TU32();
            // TD32 takes a Single, so the double literal 0.0 is cast.
            this.vdrive = new TD32( (Single)0.0 );
        }

        /// <summary>
        /// Parameters follow wire order, so a call lists values in the order they will be
        /// serialized.
        /// </summary>
        public PidControllerState( TD64 r, TD64 y, TD64 e, TD64 f, TD64 p, TD64 i, TD64 d, TD64 u, TU32 n, TU32 t, TD32 vdrive )
        {
            this.r = r;
            this.y = y;
            this.e = e;
            this.f = f;
            this.p = p;
            this.i = i;
            this.d = d;
            this.u = u;
            this.n = n;
            this.t = t;
            this.vdrive = vdrive;
        }

        /// <summary>The reference for the controller.</summary>
        [Description("The reference for the controller.")]
        public TD64 R {
            get { return r; }
            set { r = value; }
        }

        /// <summary>The current output value of the plant.</summary>
        [Description("The current output value of the plant.")]
        public TD64 Y {
            get { return y; }
            set { y = value; }
        }

        /// <summary>The error signal.</summary>
        [Description("The error signal.")]
        public TD64 E {
            get { return e; }
            set { e = value; }
        }

        /// <summary>The filtered value.</summary>
        [Description("The filtered value.")]
        public TD64 F {
            get { return f; }
            set { f = value; }
        }

        /// <summary>The proportional output.</summary>
        [Description("The proportional output.")]
        public TD64 P {
            get { return p; }
            set { p = value; }
        }

        /// <summary>The integrated output.</summary>
        [Description("The integrated output.")]
        public TD64 I {
            get { return i; }
            set { i = value; }
        }

        /// <summary>The derivated output.</summary>
        [Description("The derivated output.")]
        public TD64 D {
            get { return d; }
            set { d = value; }
        }

        /// <summary>The output from the controller.</summary>
        [Description("The output from the controller.")]
        public TD64 U {
            get { return u; }
            set { u = value; }
        }

        /// <summary>The sample count.</summary>
        [Description("The sample count.")]
        public TU32 N {
            get { return n; }
            set { n = value; }
        }

        /// <summary>The sample time.</summary>
        [Description("The sample time.")]
        public TU32 T {
            get { return t; }
            set { t = value; }
        }

        /// <summary>The supply rail voltage.</summary>
        [Description("The supply rail voltage.")]
        public TD32 Vdrive {
            get { return vdrive; }
            set { vdrive = value; }
        }

        /// <summary>
        /// Must stay equal to TypeId above; both are literals.
        /// </summary>
        public override ushort Type_Id { get { return 4609; } }

        public override int GetHashCode()
        {
	        // A constant hash keeps equal instances hashed equal, whatever values the fields hold.
	        return 0;
        }

        public override bool Equals(object obj)
        {
            // A null argument is never equal.
            if (obj==null)
                return false;
            else
                if (obj.GetType()==typeof(PidControllerState))
                {
                    PidControllerState val = (PidControllerState)obj;
                    // Compares field by field in wire order and stops at the first mismatch.
                    // Floating-point fields compare through their types' Equals, with no tolerance
                    // applied here.
                    if (!r.Equals(val.r)) return false;
                    if (!y.Equals(val.y)) return false;
                    if (!e.Equals(val.e)) return false;
                    if (!f.Equals(val.f)) return false;
                    if (!p.Equals(val.p)) return false;
                    if (!i.Equals(val.i)) return false;
                    if (!d.Equals(val.d)) return false;
                    if (!u.Equals(val.u)) return false;
                    if (!n.Equals(val.n)) return false;
                    if (!t.Equals(val.t)) return false;
                    if (!vdrive.Equals(val.vdrive)) return false;
                    return true;
                }
                else
                    return base.Equals(obj);
        }

        public static bool operator == (PidControllerState a, PidControllerState b)
        {
            // Two nulls are equal, and a null left side alone is unequal. Otherwise a.Equals(b)
            // decides, returning false for a null b.
            if (((object)a == null) && ((object)b == null))
                return true;
            else
                if ((object)a == null)
                    return false;
                else
                    return a.Equals(b);
        }

        public static bool operator != (PidControllerState a, PidControllerState b)
        {
            // Negates == so that both operators handle null the same way.
            return !(a==b);
        }

        /// <summary>
        /// The layout is eight TD64 values (r, y, e, f, p, i, d, u), then TU32 n and t, then TD32
        /// vdrive; ParseBinaryStream must match this order.
        /// </summary>
        public override void ToBinaryStream( System.IO.BinaryWriter writer )
        {
            try
            {
                r.ToBinaryStream(writer);
                y.ToBinaryStream(writer);
                e.ToBinaryStream(writer);
                f.ToBinaryStream(writer);
                p.ToBinaryStream(writer);
                i.ToBinaryStream(writer);
                d.ToBinaryStream(writer);
                u.ToBinaryStream(writer);
                n.ToBinaryStream(writer);
                t.ToBinaryStream(writer);
                vdrive.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// count is unused; all eleven fields are read in sequence from reader.
        /// </summary>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
        {
            try
            {
                Globals.UnPack( reader, out r );
                Globals.UnPack( reader, out y );
                Globals.UnPack( reader, out e );
                Globals.UnPack( reader, out f );
                Globals.UnPack( reader, out p );
                Globals.UnPack( reader, out i );
                Globals.UnPack( reader, out d );
                Globals.UnPack( reader, out u );
                Globals.UnPack( reader, out n );
                Globals.UnPack( reader, out t );
                // vdrive is read last, matching its position at the end of ToBinaryStream.
                Globals.UnPack( reader, out vdrive );
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Failed is set before the rethrow. Fields read before the failing one keep their
                // new values, so the object can hold a mix of old and new values.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
