/*
 * Describes one device variable, a pixel position with an X and a Y coordinate, that can be
 * serialized to a binary stream and compared by value. The default constructor fills in the
 * midpoints given in the property descriptions. The second constructor stores both coordinates as
 * given. ToBinaryStream writes X then Y, and ParseBinaryStream reads them back in that same order,
 * so a change to one must be mirrored in the other. Equals compares both coordinates, and the ==
 * and != operators route through it.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Tracker
{
    [Description(@"The center pixel of the tracker sensor.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    public class CenterPixel : VariableType
    {
        [Browsable(false)]
        public const UInt16 VariableId = 0x0502;

        private TD32 x;
        private TD32 y;


        public CenterPixel()
        {
            // 752 / 2 - 1 = 375, the default named in the X description.
            x = new TD32(375);
            // 480 / 2 - 1 = 239, the default named in the Y description.
            y = new TD32(239);
        }

        public CenterPixel(TD32 x, TD32 y)
        {
            this.x = x;
            this.y = y;
        }


        [Description(@"The center pixel in fractional pixels, default = (752 / 2 -1).")]
        public TD32 X
        {
            get
            {
                return x;
            }

            set
            {
                x = value;
            }
        }


        [Description(@"The center pixel in fractional pixels, default = (480 / 2 -1).")]
        public TD32 Y
        {
            get
            {
                return y;
            }

            set
            {
                y = value;
            }
        }


        public override UInt16 Variable_Id
        {
            get { return VariableId; }
        }

        public override UInt16 Category
        {
            get { return 1; }
        }

        public override Byte Func_InterfaceId
        {
            get { return 0x05; }
        }


        /// <summary>
        /// Returns a constant, so every instance lands in the same hash bucket. This stays
        /// consistent with Equals for any coordinates, because equal objects always share the hash.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return 0;
        }

        public override Boolean Equals(Object obj)
        {
            if ((obj == null)) return false;
            // Only an exact CenterPixel type match compares coordinates. A subclass instance or
            // any other object falls through to base.Equals.
            if (obj.GetType() == typeof(CenterPixel))
            {
                CenterPixel temp = (CenterPixel)obj;
                if (!(x.Equals(temp.x))) return false;
                if (!(y.Equals(temp.y))) return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        public static Boolean operator ==(CenterPixel a, CenterPixel b)
        {
            // Two nulls are equal and a null left side against a non-null right is unequal. A
            // non-null left with a null right reaches Equals, which returns false.
            if (((object)a == null && (object)b == null)) return true;
            if ((object)a == null) return false;
            return a.Equals(b);
        }

        public static Boolean operator !=(CenterPixel a, CenterPixel b)
        {
            return !(a == b);
        }


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Any bytes written before an exception stay in the stream. The rethrow passes the
                // original exception to the caller unchanged.
                x.ToBinaryStream(writer);
                y.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads X before Y to match the write order. If reading Y throws, X already holds
                // the new value while Parsed is set to Failed.
                Globals.UnPack(reader, out x);
                Globals.UnPack(reader, out y);
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
