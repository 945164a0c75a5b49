using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.ComponentModel;

namespace Brimeto.Sally.PcsService
{
    /// <summary>
    /// A calibration value that spacifies how the angle sensor is positioned relative to the windings.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    [Description("A calibration value that spacifies how the angle sensor is positioned relative to the windings.")]
    public class VertCommutation : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Numeric identity of this record. The horizontal commutation record uses 771.
        /// </summary>
        public const ushort VariableId = 772;
        // Parameters/data fields:
        CommutationAngle value;

        /// <summary>
        /// Creates default instance of the object.
        /// </summary>
        public VertCommutation()
        {
            // The default comes from CommutationAngle's own constructor. The value is documented
            // in gon.
            value = new CommutationAngle();
        }

        /// <summary>
        /// Creates new instance of the object with the given parameter values.
        /// </summary>
        /// <param name="value">The value as commutation angle in gon.</param>
        public VertCommutation(CommutationAngle value)
        {
            this.value = value;
        }

        [Description(null)]
        public CommutationAngle Value
        {
            get { return value; }
            set { this.value = value; }
        }


        #region "VariableType members"

        /// <summary>
        /// Device variable id
        /// </summary>
        public override ushort Variable_Id
        {
            get { return VertCommutation.VariableId; }
        }

        /// <summary>
        /// Device variable category
        /// </summary>
        public override ushort Category
        {
            // Category 1, the same as HorCommutation.
            get { return 1; }
        }

        /// <summary>
        /// Device function interface id
        /// </summary>
        public override byte Func_InterfaceId
        {
            // Interface id 36 is shared by every record of this service.
            get { return 36; }
        }
        #endregion

        #region "Object methods and operators overrides"

        /// <summary>
        /// Returns a hash code of the object.
        /// </summary>
        /// <returns>A hash key</returns>
        public override int GetHashCode()
        {
            // A constant hash keeps equal records hashing alike even though Value has a public
            // setter.
            return 0;
        }

        /// <summary>
        /// Tests if the given object is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to test for equallity with.</param>
        /// <returns>True if the objects are equal.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // An exact type check, so a HorCommutation with the same angle is never equal by value
            // here. That case goes to the base class.
            if (obj.GetType() != typeof(VertCommutation))
            {
                return base.Equals(obj);
            }
            VertCommutation objVertCommutation = (VertCommutation)obj;

            if (!value.Equals(objVertCommutation.value))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tests if all the properties of object a is equal to object b.
        /// </summary>
        /// <param name="a">The first object</param>
        /// <param name="b">The second object</param>
        /// <returns>True if the properties of object a is the same as the properties of object b.</returns>
        public static bool operator ==(VertCommutation a, VertCommutation b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }

            if ((object)a == null)
            {
                return false;
            }
            // Reached only with a non-null a. Equals returns false for a null b.
            return a.Equals(b);
        }

        /// <summary>
        /// Tests if any on the properties of object a is 
        /// different from the same property on  in object b.
        /// </summary>
        /// <param name="a">The first object</param>
        /// <param name="b">The second object</param>
        /// <returns>True if any properties is different in the two object.</returns>
        public static bool operator !=(VertCommutation a, VertCommutation b)
        {
            // Defined as the negation of == so the two never disagree.
            return !(a == b);
        }
        #endregion

        #region "Data handling utility functions"

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The layout is CommutationAngle's own, and ParseBinaryStream must read it back
                // unchanged.
                value.ToBinaryStream(writer);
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
                // The single read matches the single write in ToBinaryStream.
                Globals.UnPack(reader, out this.value);
                // Set only once the value is completely read.
                this.Parsed = ParsedStatus.ParsedOK;
            }
            catch (Exception)
            {
                // The failure is recorded on the record before the exception passes to the caller.
                this.Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }

        #endregion
    }
}
