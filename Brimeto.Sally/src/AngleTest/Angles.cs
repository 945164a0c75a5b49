/*
 * Holds a horizontal and a vertical angle result, each as two sensor readings plus a mean, and
 * moves them to and from a binary stream. The six fields are the shared state. The constructors
 * fill them, the properties expose them to a property grid, Equals compares them one by one, and
 * ToBinaryStream and ParseBinaryStream write and read them in one fixed order. That order is the
 * binary layout, so the two stream methods must always be changed together.
 */
using System;


using System.ComponentModel;

using System.Xml.Serialization;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.AngleTest
{
    /*
     * File: Angles.cs
     * Slutresultat for en horisontal og en vertikal vinkel.
     */

    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Angles : DeviceValueType
    {
        /// <summary>
        /// Reported through Type_Id. Each of the value classes shown here carries a different
        /// number.
        /// </summary>
        public const ushort TypeId = 1032;
        //Feltvariable
        private TU32 horSensor1;
        private TU32 horSensor2;
        private TU32 horMean;
        private TU32 vertSensor1;
        private TU32 vertSensor2;
        private TU32 vertMean;



        public Angles()
        {
            // Every field gets a fresh instance, so Equals and ToBinaryStream, which call methods
            // on each field, find nothing null on a new object.
            horSensor1 = new TU32();
            horSensor2 = new TU32();
            horMean = new TU32();
            vertSensor1 = new TU32();
            vertSensor2 = new TU32();
            vertMean = new TU32();
        }

        public Angles(TU32 horSensor1, TU32 horSensor2, TU32 horMean, TU32 vertSensor1, TU32 vertSensor2, TU32 vertMean)
        {

            // No argument is checked for null. A null field makes Equals or ToBinaryStream throw a
            // NullReferenceException when they call into it.
            this.horSensor1 = horSensor1;
            this.horSensor2 = horSensor2;
            this.horMean = horMean;
            this.vertSensor1 = vertSensor1;
            this.vertSensor2 = vertSensor2;
            this.vertMean = vertMean;
        }

        //Visning i eigenskabsvinduet.
        [Description(null)]
        public TU32 HorSensor1
        { 
            // Plain pass-through. The setter accepts any value without a check.
            get {return horSensor1; }
            set { horSensor1 = value; }
        }

        [Description(null)]
        public TU32 HorSensor2
        { 
            get {return horSensor2; }
            set { horSensor2 = value; }
        }

        [Description(null)]
        public TU32 HorMean
        { 
            get {return horMean; }
            set { horMean = value; }
        }

        [Description(null)]
        public TU32 VertSensor1
        { 
            get {return vertSensor1; }
            set { vertSensor1 = value; }
        }

        [Description(null)]
        public TU32 VertSensor2
        { 
            get {return vertSensor2; }
            set { vertSensor2 = value; }
        }

        [Description(null)]
        public TU32 VertMean
        { 
            get {return vertMean; }
            set { vertMean = value; }
        }



        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            // A constant hash stays consistent with the field-by-field Equals below, because equal
            // objects always share it whatever their field values are.
            return 0;
        }

        public override bool Equals(object obj)
        { 
            if (obj == null)
                return false;
            // Only an exact type match passes here. An instance of a class derived from Angles
            // fails this test and is judged by base.Equals instead.
            if (obj.GetType() == typeof(Angles))
                {
                    Angles tmpInstance = (Angles)obj;
                    // Fields are compared in declaration order, and the first mismatch returns
                    // false. Each field of this instance must be non-null, since its Equals is
                    // called.
                    if (!horSensor1.Equals(tmpInstance.horSensor1))
                        return false;
                    if (!horSensor2.Equals(tmpInstance.horSensor2))
                        return false;
                    if (!horMean.Equals(tmpInstance.horMean))
                        return false;
                    if (!vertSensor1.Equals(tmpInstance.vertSensor1))
                        return false;
                    if (!vertSensor2.Equals(tmpInstance.vertSensor2))
                        return false;
                    if (!vertMean.Equals(tmpInstance.vertMean))
                        return false;
                    return true;
                }
            return base.Equals(obj);
        }

        public static bool operator ==(Angles a, Angles b)
        {
            // The casts to object compare references with null and keep this operator from calling
            // itself.
            if ((object)a == null && (object)b == null)
                return true;
            // Only a is checked here. When a is non-null and b is null, the call reaches Equals,
            // which returns false.
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }
        public static bool operator !=(Angles a, Angles b)
        {
            // Defined as the negation of ==, so the two operators always agree.
            return (!(a == b));
        }


        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The write order is horizontal sensor 1, sensor 2 and mean, then the same three
                // for vertical. ParseBinaryStream reads in exactly this order.
                horSensor1.ToBinaryStream(writer);
                horSensor2.ToBinaryStream(writer);
                horMean.ToBinaryStream(writer);
                vertSensor1.ToBinaryStream(writer);
                vertSensor2.ToBinaryStream(writer);
                vertMean.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged. Anything written before the failure
                // stays in the stream.
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads mirror the write order. Reordering either side would load each value into
                // the wrong field.
                Globals.UnPack(reader, out horSensor1);
                Globals.UnPack(reader, out horSensor2);
                Globals.UnPack(reader, out horMean);
                Globals.UnPack(reader, out vertSensor1);
                Globals.UnPack(reader, out vertSensor2);
                Globals.UnPack(reader, out vertMean);
                // Parsed becomes Yes only after all six reads have succeeded.
                Parsed = ParsedStatus.Yes;
            }
            catch (Exception)
            {
                // Marks the failure before rethrowing, so a caller that catches the exception can
                // still see Parsed as Fail.
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }
}
