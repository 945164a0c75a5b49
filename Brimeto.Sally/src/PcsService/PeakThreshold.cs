using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.ComponentModel;

namespace Brimeto.Sally.PcsService
{
    /// <summary>
    /// Threshold to detect a pulse on the coarse line.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    [Description("Threshold to detect a pulse on the coarse line.")]
    public class PeakThreshold : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Numeric identity of this record on the device.
        /// </summary>
        public const ushort VariableId = 785;
        // Parameters/data fields:
        TU8 value;

        /// <summary>
        /// Creates default instance of the object.
        /// </summary>
        public PeakThreshold()
        {
            // The default 100 lies inside the documented range 50 to 255. No code here enforces
            // that range, in the constructors or the setter.
            value = new TU8(100);
        }

        /// <summary>
        /// Creates new instance of the object with the given parameter values.
        /// </summary>
        /// <param name="value">Level for peak detection in the coarse line(Default value = 100)[50 - 255]</param>
        public PeakThreshold(TU8 value)
        {
            this.value = value;
        }

        /// <summary>
        /// Level for peak detection in the coarse line.
        /// </summary>
        [Description("Level for peak detection in the coarse line.")]
        public TU8 Value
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
            get { return PeakThreshold.VariableId; }
        }

        /// <summary>
        /// Device variable category
        /// </summary>
        public override ushort Category
        {
            // Category 1, like the calibration records of this service.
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
            // A constant hash keeps equal records hashing alike although Value can be changed.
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
            // An exact type check. A subclass instance goes to the base class instead of being
            // compared by value.
            if (obj.GetType() != typeof(PeakThreshold))
            {
                return base.Equals(obj);
            }
            PeakThreshold objPeakThreshold = (PeakThreshold)obj;

            // Equality rests on TU8's own Equals.
            if (!value.Equals(objPeakThreshold.value))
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
        public static bool operator ==(PeakThreshold a, PeakThreshold b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }

            if ((object)a == null)
            {
                return false;
            }
            // a is non-null here. A null b makes Equals return false.
            return a.Equals(b);
        }

        /// <summary>
        /// Tests if any on the properties of object a is 
        /// different from the same property on  in object b.
        /// </summary>
        /// <param name="a">The first object</param>
        /// <param name="b">The second object</param>
        /// <returns>True if any properties is different in the two object.</returns>
        public static bool operator !=(PeakThreshold a, PeakThreshold b)
        {
            // Negating == keeps both operators in agreement.
            return !(a == b);
        }
        #endregion

        #region "Data handling utility functions"

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes the one TU8 that ParseBinaryStream reads back, so both sides must agree
                // on its layout.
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
                Globals.UnPack(reader, out this.value);
                // Set only after the value was read completely.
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
