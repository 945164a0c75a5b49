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
    public class HorSensorDiff : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Numeric identity of this record. The vertical counterpart uses 800.
        /// </summary>
        public const ushort VariableId = 799;
        // Parameters/data fields:
        AngleSensorDiff value;

        /// <summary>
        /// Creates default instance of the object.
        /// </summary>
        public HorSensorDiff()
        {
            // The default comes from AngleSensorDiff's own constructor.
            value = new AngleSensorDiff();
        }

        /// <summary>
        /// Creates new instance of the object with the given parameter values.
        /// </summary>
        /// <param name="value">Calibrations valus for sensor diff for the horizontal axis.</param>
        public HorSensorDiff(AngleSensorDiff value)
        {
            this.value = value;
        }

        /// <summary>
        /// Calibrations valus for sensor diff for the horizontal axis.
        /// </summary>
        [Description("Calibrations valus for sensor diff for the horizontal axis.")]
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
            get { return HorSensorDiff.VariableId; }
        }

        /// <summary>
        /// Device variable category
        /// </summary>
        public override ushort Category
        {
            // Category 1, like the other calibration records of this service.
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
            // A constant hash keeps equal records hashing alike while Value stays settable.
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
            // An exact type check, so a VertSensorDiff with the same content is not compared by
            // value here.
            if (obj.GetType() != typeof(HorSensorDiff))
            {
                return base.Equals(obj);
            }
            HorSensorDiff objHorSensorDiff = (HorSensorDiff)obj;

            // Comparison is delegated entirely to AngleSensorDiff.Equals.
            if (!value.Equals(objHorSensorDiff.value))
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
        public static bool operator ==(HorSensorDiff a, HorSensorDiff b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }

            if ((object)a == null)
            {
                return false;
            }
            // a is non-null here. A null b gives false from Equals.
            return a.Equals(b);
        }

        /// <summary>
        /// Tests if any on the properties of object a is 
        /// different from the same property on  in object b.
        /// </summary>
        /// <param name="a">The first object</param>
        /// <param name="b">The second object</param>
        /// <returns>True if any properties is different in the two object.</returns>
        public static bool operator !=(HorSensorDiff a, HorSensorDiff b)
        {
            // Defined through == so both operators always agree.
            return !(a == b);
        }
        #endregion

        #region "Data handling utility functions"

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The byte layout is AngleSensorDiff's own, and ParseBinaryStream must read the
                // same layout.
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
                // One read of the whole AngleSensorDiff, matching the single write.
                Globals.UnPack(reader, out this.value);
                // Set only after the value was completely read.
                this.Parsed = ParsedStatus.ParsedOK;
            }
            catch (Exception)
            {
                // The failure is recorded on the record before the exception reaches the caller.
                this.Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }

        #endregion
    }
}
