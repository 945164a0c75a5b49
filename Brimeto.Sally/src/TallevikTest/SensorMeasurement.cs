using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.TallevikTest
{
    /// <summary>
    /// Holds the angle and the raw values of the two tracks of a sensor.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SensorMeasurement : DeviceValueType
    {
        /// <summary>
        /// The integer identification (16 bit) of this data type.
        /// </summary>
        public const ushort TypeId = 11009;

        /// <summary>
        /// The seven fields make up the whole record. ToBinaryStream, ParseBinaryStream and Equals
        /// each list all of them, so a new field needs to go into all three.
        /// </summary>
        private TU16 fineA;
        private TU16 fineB;
        private TU16 period;
        private TD32 anglePerPeriod;
        private TD64 angle;
        private TD32 fineAScaled;
        private TD32 fineBScaled;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SensorMeasurement()
        {
            // Every field starts as a fresh instance, so a default-built record can be written and
            // compared without a null field.
            fineA = new TU16();
            fineB = new TU16();
            period = new TU16();
            anglePerPeriod = new TD32();
            angle = new TD64();
            fineAScaled = new TD32();
            fineBScaled = new TD32();
        }
        /// <summary>
        /// The value constructor.
        /// </summary>
        /// <param name="fineA">For more information look at the property <see cref="FineA"/>.</param>
        /// <param name="fineB">For more information look at the property <see cref="FineB"/>.</param>
        /// <param name="period">For more information look at the property <see cref="Period"/>.</param>
        /// <param name="anglePerPeriod">For more information look at the property <see cref="AnglePerPeriod"/>.</param>
        /// <param name="angle">For more information look at the property <see cref="Angle"/>.</param>
        /// <param name="fineAScaled">For more information look at the property <see cref="FineAScaled"/>.</param>
        /// <param name="fineBScaled">For more information look at the property <see cref="FineBScaled"/>.</param>
        public SensorMeasurement( TU16 fineA, TU16 fineB, TU16 period, TD32 anglePerPeriod, TD64 angle, TD32 fineAScaled, TD32 fineBScaled )
        {
            // The arguments are stored as given. A null argument makes ToBinaryStream and Equals
            // throw NullReferenceException later.
            this.fineA = fineA;
            this.fineB = fineB;
            this.period = period;
            this.anglePerPeriod = anglePerPeriod;
            this.angle = angle;
            this.fineAScaled = fineAScaled;
            this.fineBScaled = fineBScaled;
        }
        /// <summary>
        /// A 16 bit (sort of) value of the A channel.
        /// </summary>
        [Description("A 16 bit (sort of) value of the A channel.")]
        public TU16 FineA
        {
            get { return fineA ; }
            set { this.fineA = value; }
        }
        /// <summary>
        /// A 16 bit (sort of) value of the B channel.
        /// </summary>
        [Description("A 16 bit (sort of) value of the B channel.")]
        public TU16 FineB
        {
            get { return fineB ; }
            set { this.fineB = value; }
        }
        /// <summary>
        /// A unsigned integer ranging from 0 to 842 (The CPR of the fine track).
        /// </summary>
        [Description("A unsigned integer ranging from 0 to 842 (The CPR of the fine track).")]
        public TU16 Period
        {
            get { return period ; }
            set { this.period = value; }
        }
        /// <summary>
        /// The angle of the sensor per scale mark (Period). Range from 0 to 2 x pi.
        /// </summary>
        [Description("The angle of the sensor per scale mark (Period). Range from 0 to 2 x pi.")]
        public TD32 AnglePerPeriod
        {
            get { return anglePerPeriod ; }
            set { this.anglePerPeriod = value; }
        }
        /// <summary>
        /// The Angle of the sensor, ((Period x 2 x pi + AnglePerPeriod) / 842). Range 0 to 2 x pi.
        /// </summary>
        [Description("The Angle of the sensor, ((Period x 2 x pi + AnglePerPeriod) / 842). Range 0 to 2 x pi.")]
        public TD64 Angle
        {
            // This class never derives Angle from the other fields; it carries whatever value is
            // set or parsed. For the stated formula, Period 421 and AnglePerPeriod 0 give 421 x 2
            // x pi / 842 = pi.
            get { return angle ; }
            set { this.angle = value; }
        }
        /// <summary>
        /// The scaled (normalized to +-1) version of FineA.
        /// </summary>
        [Description("The scaled (normalized to +-1) version of FineA.")]
        public TD32 FineAScaled
        {
            get { return fineAScaled ; }
            set { this.fineAScaled = value; }
        }
        /// <summary>
        /// The scaled (normalized to +-1) version of FineB.
        /// </summary>
        [Description("The scaled (normalized to +-1) version of FineB.")]
        public TD32 FineBScaled
        {
            get { return fineBScaled ; }
            set { this.fineBScaled = value; }
        }

        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// A constant keeps equal instances hashing alike even after their settable fields change.
        /// The cost is that every instance falls into the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Field-by-field comparison only runs for an exact SensorMeasurement; any other type,
            // subclasses included, goes to the base Equals.
            if (obj.GetType() != typeof(SensorMeasurement))
                return base.Equals(obj);
            SensorMeasurement other = (SensorMeasurement)obj;
            return fineA.Equals(other.fineA)
                && fineB.Equals(other.fineB)
                && period.Equals(other.period)
                && anglePerPeriod.Equals(other.anglePerPeriod)
                && angle.Equals(other.angle)
                && fineAScaled.Equals(other.fineAScaled)
                && fineBScaled.Equals(other.fineBScaled);
        }

        public static bool operator ==(SensorMeasurement a, SensorMeasurement b)
        {
            // Two nulls are equal, and a null left side against a non-null right side is unequal.
            // Otherwise Equals decides, and it returns false for a null right side.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(SensorMeasurement a, SensorMeasurement b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // This fixed order is the wire layout. ParseBinaryStream reads the same order, so
                // both methods have to change together.
                fineA.ToBinaryStream(writer);
                fineB.ToBinaryStream(writer);
                period.ToBinaryStream(writer);
                anglePerPeriod.ToBinaryStream(writer);
                angle.ToBinaryStream(writer);
                fineAScaled.ToBinaryStream(writer);
                fineBScaled.ToBinaryStream(writer);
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
                // The record is marked Parsed only after all seven reads succeed. On failure it is
                // marked ParseError and the exception is rethrown. Fields read before the failure
                // keep their new values.
                Globals.UnPack<TU16>(reader, out fineA);
                Globals.UnPack<TU16>(reader, out fineB);
                Globals.UnPack<TU16>(reader, out period);
                Globals.UnPack<TD32>(reader, out anglePerPeriod);
                Globals.UnPack<TD64>(reader, out angle);
                Globals.UnPack<TD32>(reader, out fineAScaled);
                Globals.UnPack<TD32>(reader, out fineBScaled);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    } // End class

}
