/*
 * Holds a speed, an acceleration and a valid flag, and moves them to and from a binary stream in
 * that order. ToBinaryStream and ParseBinaryStream must keep the same field order. Equals compares
 * all three fields, and the == and != operators route through it after handling nulls.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Pcs
{
    /// <summary>TypeId 0x53E2</summary>
    [DataAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SpeedParam : DeviceValueType 
    {
        /// <summary>
        /// Decimal 21474 equals 0x53E2 from the summary and is reported through Type_Id.
        /// </summary>
        public const UInt16 TypeId = 21474;

        private TD64 speed;
        private TD64 acceleration;
        private TBool valid;

        #region Constructors

        /// <summary>
        /// Builds each field with its parameterless constructor, so speed, acceleration and valid
        /// are all assigned before any comparison or write.
        /// </summary>
        public SpeedParam()
        {
            speed = new TD64();
            acceleration = new TD64();
            valid = new TBool();
        }
        /// <summary>
        /// Stores the arguments unchecked; a negative speed or acceleration is kept as given.
        /// </summary>
        public SpeedParam(TD64 speed, TD64 acceleration, TBool valid)
        {
            this.speed = speed;
            this.acceleration = acceleration;
            this.valid = valid;
        }
        [Description("The wanted speed in rad/s.")]
        public TD64 Speed
        {
            get {return speed;}
            set {speed = value;}
        }

        [Description("Specifies the acceleration in rad/s^2 which will be used to reach the desired speed.")]
        public TD64 Acceleration
        {
            get {return acceleration;}
            set {acceleration = value;}
        }

        [Description("If true, the values in SpeedParam are used and the axis moves. If false the values are not used.")]
        public TBool Valid
        {
            get {return valid;}
            set {valid = value;}
        }
        public override UInt16 Type_Id { get { return TypeId; } }
        #endregion Constructors

        #region Overrides of Object

        /// <summary>
        /// Returns the same constant for every instance, so objects that compare equal always hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
                return 0;
        }

        /// <summary>
        /// Null gives false. An exact SpeedParam is compared on speed, acceleration and valid in
        /// turn, and the first difference returns false. Other runtime types go to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.GetType() == typeof(SpeedParam))
            {
                SpeedParam compareItem = (SpeedParam)obj;
                if (!this.speed.Equals(compareItem.speed))
                {
                    return false;
                }
                if (!this.acceleration.Equals(compareItem.acceleration))
                {
                    return false;
                }
                if (!this.valid.Equals(compareItem.valid))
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
        /// Casting to System.Object keeps the null tests from recursing into this operator. Two
        /// nulls are equal, a null left side is unequal, and otherwise Equals decides.
        /// </summary>
        public static bool operator ==(SpeedParam a, SpeedParam b)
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

        public static bool operator !=(SpeedParam a, SpeedParam b)
        {
            return !(a == b);
        }
        #endregion Operators

        #region Serialization

        /// <summary>
        /// Writes speed, acceleration, then valid, matching the parse order. Exceptions are
        /// rethrown unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.speed.ToBinaryStream(writer);
                this.acceleration.ToBinaryStream(writer);
                this.valid.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Marks Ok only after all three fields are unpacked. On failure it records Parse_Error and
        /// rethrows, and fields read earlier keep their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.speed);
                Globals.UnPack(reader, out this.acceleration);
                Globals.UnPack(reader, out this.valid);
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
