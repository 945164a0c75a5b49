/*
 * Describes one device variable, a single flag that reverses the stepper motor direction, which
 * can be serialized to a binary stream and compared by value. ToBinaryStream writes the flag and
 * ParseBinaryStream reads it back, setting Parsed to OK on success or Failed before rethrowing.
 * Equals compares the flag when both objects are exactly SfmDirection, and the == and != operators
 * route through it.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Tracker
{    
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description(@"This variable defines the direction of the stepper motor attached to the SFM.")]
    [Variable]
    public class SfmDirection : VariableType
    {
        [Browsable(false)]
        public const UInt16 VariableId = 0x0501;

        private TBool reverseDirection;


        public SfmDirection()
        {
            // Starts with whatever value a default TBool holds.
            reverseDirection = new TBool();
        }

        public SfmDirection(TBool reverseDirection)
        {
            this.reverseDirection = reverseDirection;
        }


        [Description(@"If set, the direction of the stepper is reversed.")]
        public TBool ReverseDirection
        {
            get
            {
                return reverseDirection;
            }

            set
            {
                reverseDirection = value;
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
        /// Returns a constant, so all instances hash alike. This is consistent with Equals for any
        /// flag value, because equal objects always share the hash.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return 0;
        }

        public override Boolean Equals(Object obj)
        {
            if ((obj == null)) return false;
            // Only an exact type match compares the flag. Derived types and other objects go to
            // base.Equals.
            if (obj.GetType() == typeof(SfmDirection))
            {
                SfmDirection temp = (SfmDirection)obj;
                if (!(reverseDirection.Equals(temp.reverseDirection))) return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        public static Boolean operator ==(SfmDirection a, SfmDirection b)
        {
            // Two nulls compare equal and a null left against a non-null right is unequal. A null
            // right with a non-null left goes to Equals, which returns false.
            if (((object)a == null && (object)b == null)) return true;
            if ((object)a == null) return false;
            return a.Equals(b);
        }

        public static Boolean operator !=(SfmDirection a, SfmDirection b)
        {
            return !(a == b);
        }


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                reverseDirection.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The single field makes this the whole payload. A failed read leaves the old flag
                // in place and sets Parsed to Failed.
                Globals.UnPack(reader, out reverseDirection);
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
