using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
using Brimeto.Sally.Pcs;
using System.ComponentModel;

namespace Brimeto.Sally.PcsService
{
    /// <summary>
    /// (Not Used)
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    [Description("Not used.")]
    public class VertSensorDiff : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Numeric identity of this record. The horizontal counterpart uses 799.
        /// </summary>
        public const ushort VariableId = 800;
        // Parameters/data fields:
        AngleSensorDiff value;

        /// <summary>
        /// Creates default instance of the object.
        /// </summary>
        public VertSensorDiff()
        {
            // The default comes from AngleSensorDiff's own constructor.
            value = new AngleSensorDiff();
        }

        /// <summary>
        /// Creates new instance of the object with the given parameter values.
        /// </summary>
        /// <param name="value">Calibrations valus for sensor diff for the verticall axis.</param>
        public VertSensorDiff(AngleSensorDiff value)
        {
            this.value = value;
        }

        /// <summary>
        /// Calibrations valus for sensor diff for the verticall axis.
        /// </summary>
        [Description("Calibrations valus for sensor diff for the verticall axis.")]
        public AngleSensorDiff Value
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
            get { return VertSensorDiff.VariableId; }
        }

        /// <summary>
        /// Device variable category
        /// </summary>
        public override ushort Category
        {
            // Category 1, the same as HorSensorDiff.
            get { return 1; }
        }

        /// <summary>
        /// Device function interface id
        /// </summary>
        public override byte Func_InterfaceId
        {
            // Interface id 36, as for every record of this service.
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
            // A constant hash keeps equal records hashing alike although Value can be replaced.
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
            // Only an exact VertSensorDiff is compared by value. A HorSensorDiff with equal
            // content goes to the base class.
            if (obj.GetType() != typeof(VertSensorDiff))
            {
                return base.Equals(obj);
            }
            VertSensorDiff objVertSensorDiff = (VertSensorDiff)obj;

            // Equality rests on AngleSensorDiff.Equals.
            if (!value.Equals(objVertSensorDiff.value))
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
        public static bool operator ==(VertSensorDiff a, VertSensorDiff b)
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
        public static bool operator !=(VertSensorDiff a, VertSensorDiff b)
        {
            // Negating == keeps both operators consistent.
            return !(a == b);
        }
        #endregion

        #region "Data handling utility functions"

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes the AngleSensorDiff in its own layout, which ParseBinaryStream reads
                // back.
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
                // Set only once the value is fully read.
                this.Parsed = ParsedStatus.ParsedOK;
            }
            catch (Exception)
            {
                // The record is marked failed, then the exception goes on to the caller.
                this.Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }

        #endregion
    }
}
