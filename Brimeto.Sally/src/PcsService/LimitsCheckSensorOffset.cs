using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.ComponentModel;

namespace Brimeto.Sally.PcsService
{
    /// <summary>
    /// Limit values for function CheckSensorOffset. All limits in rad.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    [Description("Limit values for function CheckSensorOffset. All limits in rad.")]
    public class LimitsCheckSensorOffset : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Numeric identity of this record. The next limit record, SignalLimits, uses 9218.
        /// </summary>
        public const ushort VariableId = 9217;
        // Parameters/data fields:
        TD64 maxHorOffset;
        TD64 maxHorAmplitude;
        TD64 maxVertOffset;
        TD64 maxVertAmplitude;

        /// <summary>
        /// Creates default instance of the object.
        /// </summary>
        public LimitsCheckSensorOffset()
        {
            // The limits are in rad. 0.007854 rad is 0.5 gon, since 0.5 × π / 200 = 0.0078540.
            maxHorOffset = new TD64(0.007854);
            // 0.00314 rad × 200 / π = 0.1999 gon, which is about 2000 cc at 10000 cc per gon.
            maxHorAmplitude = new TD64(0.00314);
            // The vertical axis gets the same defaults as the horizontal one.
            maxVertOffset = new TD64(0.007854);
            maxVertAmplitude = new TD64(0.00314);
        }

        /// <summary>
        /// Creates new instance of the object with the given parameter values.
        /// </summary>
        /// <param name="maxHorOffset">[-51473 - 149025]</param>
        /// <param name="maxHorAmplitude">[-51473 - 149025]</param>
        /// <param name="maxVertOffset">[-51473 - 149025]</param>
        /// <param name="maxVertAmplitude">[-51473 - 149025]</param>
        public LimitsCheckSensorOffset(TD64 maxHorOffset, TD64 maxHorAmplitude, TD64 maxVertOffset, TD64 maxVertAmplitude)
        {
            this.maxHorOffset = maxHorOffset;
            this.maxHorAmplitude = maxHorAmplitude;
            this.maxVertOffset = maxVertOffset;
            this.maxVertAmplitude = maxVertAmplitude;
        }

        /// <summary>
        /// The description gives the limit in gon, while the stored value is in rad.
        /// </summary>
        [Description("Approx 0,5 gon")]
        public TD64 MaxHorOffset
        {
            get { return maxHorOffset; }
            set { maxHorOffset = value; }
        }

        /// <summary>
        /// The description gives the limit in cc, while the stored value is in rad.
        /// </summary>
        [Description("Approx. 2000 cc")]
        public TD64 MaxHorAmplitude
        {
            get { return maxHorAmplitude; }
            set { maxHorAmplitude = value; }
        }

        [Description("Approx 0,5 gon")]
        public TD64 MaxVertOffset
        {
            get { return maxVertOffset; }
            set { maxVertOffset = value; }
        }

        [Description("Approx. 2000 cc")]
        public TD64 MaxVertAmplitude
        {
            get { return maxVertAmplitude; }
            set { maxVertAmplitude = value; }
        }


        #region "VariableType members"

        /// <summary>
        /// Device variable id
        /// </summary>
        public override ushort Variable_Id
        {
            get { return LimitsCheckSensorOffset.VariableId; }
        }

        /// <summary>
        /// Device variable category
        /// </summary>
        public override ushort Category
        {
            // Category 32 is shared with SignalLimits. The single-value calibration records use 1.
            get { return 32; }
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
            // A constant hash keeps equal records hashing alike while all four limits stay
            // mutable.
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
            // Only an exact LimitsCheckSensorOffset is compared field by field. Any other type
            // goes to the base class.
            if (obj.GetType() != typeof(LimitsCheckSensorOffset))
            {
                return base.Equals(obj);
            }
            LimitsCheckSensorOffset objLimitsCheckSensorOffset = (LimitsCheckSensorOffset)obj;

            // Fields are compared in declaration order, and the first difference returns false.
            if (!maxHorOffset.Equals(objLimitsCheckSensorOffset.maxHorOffset))
            {
                return false;
            }

            if (!maxHorAmplitude.Equals(objLimitsCheckSensorOffset.maxHorAmplitude))
            {
                return false;
            }

            if (!maxVertOffset.Equals(objLimitsCheckSensorOffset.maxVertOffset))
            {
                return false;
            }

            if (!maxVertAmplitude.Equals(objLimitsCheckSensorOffset.maxVertAmplitude))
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
        public static bool operator ==(LimitsCheckSensorOffset a, LimitsCheckSensorOffset b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }

            if ((object)a == null)
            {
                return false;
            }
            // a is non-null here, and Equals returns false for a null b.
            return a.Equals(b);
        }

        /// <summary>
        /// Tests if any on the properties of object a is 
        /// different from the same property on  in object b.
        /// </summary>
        /// <param name="a">The first object</param>
        /// <param name="b">The second object</param>
        /// <returns>True if any properties is different in the two object.</returns>
        public static bool operator !=(LimitsCheckSensorOffset a, LimitsCheckSensorOffset b)
        {
            return !(a == b);
        }
        #endregion

        #region "Data handling utility functions"

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Write order is hor offset, hor amplitude, vert offset, vert amplitude. Swapping
                // two lines here without swapping them in ParseBinaryStream exchanges values on
                // the device.
                maxHorOffset.ToBinaryStream(writer);
                maxHorAmplitude.ToBinaryStream(writer);
                maxVertOffset.ToBinaryStream(writer);
                maxVertAmplitude.ToBinaryStream(writer);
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
                // Reads in exactly the write order of ToBinaryStream.
                Globals.UnPack(reader, out this.maxHorOffset);
                Globals.UnPack(reader, out this.maxHorAmplitude);
                Globals.UnPack(reader, out this.maxVertOffset);
                Globals.UnPack(reader, out this.maxVertAmplitude);
                // Set only after all four values were read.
                this.Parsed = ParsedStatus.ParsedOK;
            }
            catch (Exception)
            {
                // Fields unpacked before the failure may already hold new values while the rest
                // keep old ones. The record is marked failed and the exception passes on.
                this.Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }

        #endregion
    }
}
