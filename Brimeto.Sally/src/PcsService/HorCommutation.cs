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
    [Description( "A calibration value that spacifies how the angle sensor is positioned relative to the windings.")]
    public class HorCommutation : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Numeric identity of this record. The vertical commutation record uses 772.
        /// </summary>
        public const ushort VariableId = 771;
        // Parameters/data fields:
        CommutationAngle value;

        /// <summary>
        /// Creates default instance of the object.
        /// </summary>
        public HorCommutation()
        {
            // The default comes from CommutationAngle's own constructor. The value is documented
            // in gon.
            value = new CommutationAngle();
        }

        /// <summary>
        /// Creates new instance of the object with the given parameter values.
        /// </summary>
        /// <param name="value">The value as commutation angle in Gon.</param>
        public HorCommutation(CommutationAngle value)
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
            get { return HorCommutation.VariableId; }
        }

        /// <summary>
        /// Device variable category
        /// </summary>
        public override ushort Category
        {
            // Category 1, like the other single-value calibration records of this service.
            get { return 1; }
        }

        /// <summary>
        /// Device function interface id
        /// </summary>
        public override byte Func_InterfaceId
        {
            // Interface id 36 is the same for every record of this service.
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
            // A constant hash means records that compare equal always hash alike while the value
            // stays mutable.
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
            // Only an exact HorCommutation is compared by value. A VertCommutation holding the
            // same angle goes to the base class instead.
            if (obj.GetType() != typeof(HorCommutation))
            {
                return base.Equals(obj);
            }
            HorCommutation objHorCommutation = (HorCommutation)obj;

            if (!value.Equals(objHorCommutation.value))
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
        public static bool operator ==(HorCommutation a, HorCommutation b)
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
        public static bool operator !=(HorCommutation a, HorCommutation b)
        {
            // Negating == keeps both operators consistent.
            return !(a == b);
        }
        #endregion

        #region "Data handling utility functions"

        /// <summary>
        /// The byte layout is whatever CommutationAngle writes. ParseBinaryStream must read that
        /// same layout back.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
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
                // Reads one CommutationAngle, the counterpart of the single write in
                // ToBinaryStream.
                Globals.UnPack(reader, out this.value);
                // Success is recorded only after the value is fully read.
                this.Parsed = ParsedStatus.ParsedOK;
            }
            catch (Exception)
            {
                // A failed read leaves the record marked ParsedFailed, and then the exception goes
                // on to the caller.
                this.Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }

        #endregion
    }
}
