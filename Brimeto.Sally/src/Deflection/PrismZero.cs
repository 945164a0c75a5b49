/*
 * Holds the prism zero-position calibration as variable 4353 in category 1 on interface 17: two
 * angles plus coarse and fine step counts. ToBinaryStream writes angleAtIndex, coarse, fine and
 * angleAtZero in that order, and ParseBinaryStream reads them back in the same order. Equals
 * compares all four fields, and the == and != operators route through it. GetHashCode returns a
 * constant, so equal instances share a hash.
 */
namespace Brimeto.Sally.Deflection
{
    using System;
    using System.ComponentModel;
    using Brimeto.Types.Devices;
    using Brimeto.Types;


    /// <summary>The zero position of the prism.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [VariableAttribute()]
    [Description("The zero position of the prism.")]
    public class PrismZero : VariableType
    {
        /// <summary>
        /// Same number that Variable_Id returns; both are literals and must be kept equal by hand.
        /// </summary>
        public const ushort VariableId = 4353;
        private TD64 angleAtIndex;
        private TS16 coarse;
        private TS32 fine;
        private TD64 angleAtZero;

        public PrismZero()
        {
            // Parameterless construction gives a zero calibration: both angles 0.0 and both step
            // counts 0.
            this.angleAtIndex = new TD64( 0.0 );
            this.coarse = new TS16( 0 );
            this.fine = new TS32( 0 );
            this.angleAtZero = new TD64( 0.0 );
        }

        public PrismZero( TD64 angleAtIndex, TS16 coarse, TS32 fine, TD64 angleAtZero )
        {
            this.angleAtIndex = angleAtIndex;
            this.coarse = coarse;
            this.fine = fine;
            this.angleAtZero = angleAtZero;
        }

        /// <summary>The beam deflection at the index position (+-&#x3a0;radians).</summary>
        [Description("The beam deflection at the index position (+-radians).")]
        public TD64 AngleAtIndex {
            get { return angleAtIndex; }
            set { angleAtIndex = value; }
        }

        /// <summary>The number of coarse steps (+-639) from index to zero deflection (cnt).</summary>
        [Description("The number of coarse steps (+-639) from index to zero deflection (cnt).")]
        public TS16 Coarse {
            get { return coarse; }
            // Stores the value as given; the ±639 range in the description is not checked here.
            set { coarse = value; }
        }

        /// <summary>The number of fine steps (+- 187200) from coarse edge to zero deflection (cnt).</summary>
        [Description("The number of fine steps (+- 187200) from coarse edge to zero deflection (cnt).")]
        public TS32 Fine {
            get { return fine; }
            // Stores the value as given; the ±187200 range in the description is not checked here.
            set { fine = value; }
        }

        /// <summary>The beam deflection at the zero position (+-&#x3a0;radians).</summary>
        [Description("The beam deflection at the zero position (+-radians).")]
        public TD64 AngleAtZero {
            get { return angleAtZero; }
            set { angleAtZero = value; }
        }

        public override ushort Variable_Id { get { return 4353; } }
        public override ushort Category { get { return 1; } }
        public override byte Func_InterfaceId { get { return 17; } }

        public override int GetHashCode()
        {
	        // Every instance hashes to 0, which stays consistent with Equals even when fields
	        // change after the object has been hashed.
	        return 0;
        }

        public override bool Equals(object obj)
        {
            // A null argument is never equal.
            if (obj==null)
                return false;
            else
                if (obj.GetType()==typeof(PrismZero))
                {
                    PrismZero val = (PrismZero)obj;
                    // Stops at the first field that differs; each comparison uses that field
                    // type's own Equals.
                    if (!angleAtIndex.Equals(val.angleAtIndex)) return false;
                    if (!coarse.Equals(val.coarse)) return false;
                    if (!fine.Equals(val.fine)) return false;
                    if (!angleAtZero.Equals(val.angleAtZero)) return false;
                    return true;
                }
                else
                    return base.Equals(obj);
        }

        public static bool operator == (PrismZero a, PrismZero b)
        {
            // Two nulls are equal, and a null left side with a non-null right side is unequal.
            // Otherwise a.Equals(b) decides, and it returns false when b is null.
            if (((object)a == null) && ((object)b == null))
                return true;
            else
                if ((object)a == null)
                    return false;
                else
                    return a.Equals(b);
        }

        public static bool operator != (PrismZero a, PrismZero b)
        {
            // Negates == so that both operators handle null the same way.
            return !(a==b);
        }

        /// <summary>
        /// The layout is angleAtIndex, coarse, fine, angleAtZero, with widths set by each field
        /// type; ParseBinaryStream must read in the same order.
        /// </summary>
        public override void ToBinaryStream( System.IO.BinaryWriter writer )
        {
            try
            {
                angleAtIndex.ToBinaryStream(writer);
                coarse.ToBinaryStream(writer);
                fine.ToBinaryStream(writer);
                angleAtZero.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// count is not used; the four fields are read from reader in write order.
        /// </summary>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
        {
            try
            {
                Globals.UnPack( reader, out angleAtIndex );
                Globals.UnPack( reader, out coarse );
                Globals.UnPack( reader, out fine );
                Globals.UnPack( reader, out angleAtZero );
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Marks the object Failed before rethrowing; fields read before the failure keep
                // their new values.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
