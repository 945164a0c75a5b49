/*
 * Holds a calibrated flag and three 64-bit floating values for diff, amplitude and phase, and
 * moves them to and from a binary stream in that order. ToBinaryStream and ParseBinaryStream must
 * list the fields in the same order. Equals compares all four fields, and the == and != operators
 * route through it with explicit null handling.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Pcs
{
    /// <summary>TypeId 0x0302</summary>
    [DataAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AngleSensorDiff : DeviceValueType 
    {
		/// <summary>
		/// Decimal 770 equals 0x0302 from the summary and is reported through Type_Id.
		/// </summary>
		public const UInt16 TypeId = 770;

        private TBool calibrated;
        private TD64 diff;
        private TD64 amplitude;
        private TD64 phase;

        #region Constructors

        /// <summary>
        /// Each field gets an explicit starting value, so a new instance reads as not calibrated
        /// with diff, amplitude and phase all zero.
        /// </summary>
        public AngleSensorDiff()
        {
            calibrated = new TBool(false);
            diff = new TD64(0);
            amplitude = new TD64(0);
            phase = new TD64(0);
        }
        /// <summary>
        /// Stores the arguments unchecked, in serialization order.
        /// </summary>
        public AngleSensorDiff(TBool calibrated, TD64 diff, TD64 amplitude, TD64 phase)
        {
            this.calibrated = calibrated;
            this.diff = diff;
            this.amplitude = amplitude;
            this.phase = phase;
        }
        [Description("Tells if the calibration is done.")]
        public TBool Calibrated
        {
            get {return calibrated;}
            set {calibrated = value;}
        }
        [Description("Sensor diff in cc.")]
        public TD64 Diff
        {
            get {return diff;}
            set {diff = value;}
        }

        [Description("Amplitude for sensor diff in cc.")]
        public TD64 Amplitude
        {
            get {return amplitude;}
            set {amplitude = value;}
        }

        [Description("Raw angle for start point for the sensor diff curve in gon.")]
        public TD64 Phase
        {
            get {return phase;}
            set {phase = value;}
        }
        public override UInt16 Type_Id { get { return TypeId; } }
        #endregion Constructors

        #region Overrides of Object

        /// <summary>
        /// Returns one constant for every instance, which keeps equal objects on equal hash codes
        /// no matter what the fields hold.
        /// </summary>
        public override int GetHashCode()
        {
                return 0;
        }

        /// <summary>
        /// Only an object of exactly this runtime type is compared field by field, stopping at the
        /// first mismatch; null gives false and any other type goes to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.GetType() == typeof(AngleSensorDiff))
            {
                AngleSensorDiff compareItem = (AngleSensorDiff)obj;
                if (!this.calibrated.Equals(compareItem.calibrated))
                {
                    return false;
                }
                if (!this.diff.Equals(compareItem.diff))
                {
                    return false;
                }
                if (!this.amplitude.Equals(compareItem.amplitude))
                {
                    return false;
                }
                if (!this.phase.Equals(compareItem.phase))
                {
                    return false;
                }
            }
            else
            {
                return base.Equals(obj);
            }
            return true;
        }

        #endregion Overrides of Object

        #region Operators

        /// <summary>
        /// The object casts keep the null checks from calling this operator recursively. Two nulls
        /// are equal; a null left side is unequal to anything else.
        /// </summary>
        public static bool operator ==(AngleSensorDiff a, AngleSensorDiff b)
        {
            if ((System.Object)a == null && (System.Object)b == null)
            {
                return true;
            }
            if ((System.Object)a == null)
            {
                return false;
            }

            return a.Equals(b);
        }

        public static bool operator !=(AngleSensorDiff a, AngleSensorDiff b)
        {
            return !(a == b);
        }
        #endregion Operators

        #region Serialization

        /// <summary>
        /// Writes calibrated, diff, amplitude and phase in the order ParseBinaryStream expects.
        /// Exceptions are rethrown unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.calibrated.ToBinaryStream(writer);
                this.diff.ToBinaryStream(writer);
                this.amplitude.ToBinaryStream(writer);
                this.phase.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Marks the object Ok only after all four fields are read. On any exception it records
        /// Parse_Error and rethrows, leaving earlier fields with their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.calibrated);
                Globals.UnPack(reader, out this.diff);
                Globals.UnPack(reader, out this.amplitude);
                Globals.UnPack(reader, out this.phase);
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Parse_Error;
                throw;
            }
        }
        #endregion Serialization
    }
}
