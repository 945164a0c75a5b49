using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.ComponentModel;

namespace Brimeto.Sally.PcsService
{
    /// <summary>
    /// Reference angle for vertical angle. Sets the zero-angle were we want it.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    [Description("Reference angle for vertical angle. Sets the zero-angle were we want it.")]
    public class VertRefAngleProduction : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Numeric identity of this record on the device. The other records of this service use
        /// other ids, such as 771 and 798.
        /// </summary>
        public const ushort VariableId = 803;
        // Parameters/data fields:
        TD64 value;

        /// <summary>
        /// Creates default instance of the object.
        /// </summary>
        public VertRefAngleProduction()
        {
            // The default is zero. Nothing here, in the other constructor or in the setter checks
            // the documented range.
            value = new TD64(0d);
        }

        /// <summary>
        /// Creates new instance of the object with the given parameter values.
        /// </summary>
        /// <param name="value">The value as TD64. (Default value = 0) [-51473 - 149025]</param>
        public VertRefAngleProduction(TD64 value)
        {
            this.value = value;
        }

        [Description(null)]
        public TD64 Value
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
            get { return VertRefAngleProduction.VariableId; }
        }

        /// <summary>
        /// Device variable category
        /// </summary>
        public override ushort Category
        {
            // Category 1 is shared with the commutation, threshold and correction records of this
            // service. The limit records use 32.
            get { return 1; }
        }

        /// <summary>
        /// Device function interface id
        /// </summary>
        public override byte Func_InterfaceId
        {
            // Every record of this service returns 36.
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
            // A constant keeps equal records hashing alike even though every field can change
            // after construction. Any other hash may use only what Equals compares.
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
            // This is an exact type check. A subclass instance is not compared field by field here
            // but is passed to the base class.
            if (obj.GetType() != typeof(VertRefAngleProduction))
            {
                return base.Equals(obj);
            }
            VertRefAngleProduction objVertRefAngleProduction = (VertRefAngleProduction)obj;

            if (!value.Equals(objVertRefAngleProduction.value))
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
        public static bool operator ==(VertRefAngleProduction a, VertRefAngleProduction b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }

            if ((object)a == null)
            {
                return false;
            }
            // a is non-null here, and Equals returns false when b is null.
            return a.Equals(b);
        }

        /// <summary>
        /// Tests if any on the properties of object a is 
        /// different from the same property on  in object b.
        /// </summary>
        /// <param name="a">The first object</param>
        /// <param name="b">The second object</param>
        /// <returns>True if any properties is different in the two object.</returns>
        public static bool operator !=(VertRefAngleProduction a, VertRefAngleProduction b)
        {
            // Defined through == so the two operators always agree.
            return !(a == b);
        }
        #endregion

        #region "Data handling utility functions"

        /// <summary>
        /// Writes the one field that ParseBinaryStream reads back. Both must keep the same layout.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                value.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.value);
                // Set only after the value was read completely.
                this.Parsed = ParsedStatus.ParsedOK;
            }
            catch (Exception)
            {
                // The record is marked failed before the exception reaches the caller.
                this.Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }

        #endregion
    }
}
