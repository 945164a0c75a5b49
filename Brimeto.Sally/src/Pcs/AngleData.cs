/*
 * Holds fourteen values: a row, a CcdSensor enum, two reference lines and two data lines each
 * paired with an intensity, two 8-bit values, a sector and a 32-bit coarse angle. It moves them to
 * and from a binary stream. ToBinaryStream writes the fields in declaration order and
 * ParseBinaryStream reads them back in that same order, so the two lists must change together or
 * every later field is read from the wrong place. Equals compares all fourteen fields, and the ==
 * and != operators route through it with explicit null handling.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Pcs
{
    using Sally = global::Brimeto.Sally; // Sally.X names the interface Brimeto.Sally.X, not Brimeto.Sally.Sally.X
    /// <summary>TypeId 0x6F29</summary>
    [DataAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AngleData : DeviceValueType 
    {
        /// <summary>
        /// The decimal value equals 0x6F29 from the summary. Type_Id hands this constant out per
        /// instance, so the two must stay in step.
        /// </summary>
        public const UInt16 TypeId = 28457;

        private TU16 row;
        private Sally.AngleTest.CcdSensor sensor;
        private TU16 refLine1;
        private TU16 intenceR1;
        private TU16 dataLine1;
        private TU16 intenceD1;
        private TU16 dataLine2;
        private TU16 intenceD2;
        private TU16 refline2;
        private TU16 intenceR2;
        private TU8 d1;
        private TU8 d2;
        private TU16 sector;
        private TU32 coarseAngle;

        #region Constructors

        /// <summary>
        /// Builds each numeric field with its parameterless constructor and picks Vertical2 as the
        /// sensor. Every field is then assigned, so a fresh record can be compared or written out
        /// at once.
        /// </summary>
        public AngleData()
        {
            row = new TU16();
            this.sensor = Sally.AngleTest.CcdSensor.Vertical2;
            refLine1 = new TU16();
            intenceR1 = new TU16();
            dataLine1 = new TU16();
            intenceD1 = new TU16();
            dataLine2 = new TU16();
            intenceD2 = new TU16();
            refline2 = new TU16();
            intenceR2 = new TU16();
            d1 = new TU8();
            d2 = new TU8();
            sector = new TU16();
            coarseAngle = new TU32();
        }
        /// <summary>
        /// Stores each argument as given, with parameters in the same order the fields are
        /// serialized; no value is checked.
        /// </summary>
        public AngleData(TU16 row, Sally.AngleTest.CcdSensor sensor, TU16 refLine1, TU16 intenceR1, TU16 dataLine1, TU16 intenceD1, TU16 dataLine2, TU16 intenceD2, TU16 refline2, TU16 intenceR2, TU8 d1, TU8 d2, TU16 sector, TU32 coarseAngle)
        {
            this.row = row;
            this.sensor = sensor;
            this.refLine1 = refLine1;
            this.intenceR1 = intenceR1;
            this.dataLine1 = dataLine1;
            this.intenceD1 = intenceD1;
            this.dataLine2 = dataLine2;
            this.intenceD2 = intenceD2;
            this.refline2 = refline2;
            this.intenceR2 = intenceR2;
            this.d1 = d1;
            this.d2 = d2;
            this.sector = sector;
            this.coarseAngle = coarseAngle;
        }
        #endregion Constructors

        #region Properties

        [Description("")]
        public TU16 Row
        {
            get {return row;}
            set {row = value;}
        }

        [Description("")]
        public Sally.AngleTest.CcdSensor Sensor
        {
            get {return sensor;}
            set {sensor = value;}
        }

        [Description("")]
        public TU16 RefLine1
        {
            get {return refLine1;}
            set {refLine1 = value;}
        }

        [Description("")]
        public TU16 IntenceR1
        {
            get {return intenceR1;}
            set {intenceR1 = value;}
        }

        [Description("")]
        public TU16 DataLine1
        {
            get {return dataLine1;}
            set {dataLine1 = value;}
        }

        [Description("")]
        public TU16 IntenceD1
        {
            get {return intenceD1;}
            set {intenceD1 = value;}
        }

        [Description("")]
        public TU16 DataLine2
        {
            get {return dataLine2;}
            set {dataLine2 = value;}
        }

        [Description("")]
        public TU16 IntenceD2
        {
            get {return intenceD2;}
            set {intenceD2 = value;}
        }

        [Description("")]
        public TU16 Refline2
        {
            get {return refline2;}
            set {refline2 = value;}
        }

        [Description("")]
        public TU16 IntenceR2
        {
            get {return intenceR2;}
            set {intenceR2 = value;}
        }

        [Description("")]
        public TU8 D1
        {
            get {return d1;}
            set {d1 = value;}
        }

        [Description("")]
        public TU8 D2
        {
            get {return d2;}
            set {d2 = value;}
        }

        [Description("")]
        public TU16 Sector
        {
            get {return sector;}
            set {sector = value;}
        }

        [Description("")]
        public TU32 CoarseAngle
        {
            get {return coarseAngle;}
            set {coarseAngle = value;}
        }
        /// <summary>
        /// Exposes the class constant through the DeviceValueType base, so callers holding only the
        /// base type can read this record's type number.
        /// </summary>
        public override UInt16 Type_Id { get { return TypeId; } }
        #endregion Properties

        #region Overrides of Object

        /// <summary>
        /// Returns the same value for every instance, so any two objects that Equals calls equal
        /// always share a hash code, whatever their fields hold.
        /// </summary>
        public override int GetHashCode()
        {
                return 0;
        }

        /// <summary>
        /// Null gives false. Only an object whose runtime type is exactly AngleData gets the
        /// field-by-field comparison; a derived type or any other type is passed to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.GetType() == typeof(AngleData))
            {
                AngleData compareItem = (AngleData)obj;
                // The first mismatch returns false. For example, two records that differ only in
                // sector pass the first twelve checks and fail at the thirteenth.
                if (!this.row.Equals(compareItem.row))
                {
                    return false;
                }
                if (!this.sensor.Equals(compareItem.sensor))
                {
                    return false;
                }
                if (!this.refLine1.Equals(compareItem.refLine1))
                {
                    return false;
                }
                if (!this.intenceR1.Equals(compareItem.intenceR1))
                {
                    return false;
                }
                if (!this.dataLine1.Equals(compareItem.dataLine1))
                {
                    return false;
                }
                if (!this.intenceD1.Equals(compareItem.intenceD1))
                {
                    return false;
                }
                if (!this.dataLine2.Equals(compareItem.dataLine2))
                {
                    return false;
                }
                if (!this.intenceD2.Equals(compareItem.intenceD2))
                {
                    return false;
                }
                if (!this.refline2.Equals(compareItem.refline2))
                {
                    return false;
                }
                if (!this.intenceR2.Equals(compareItem.intenceR2))
                {
                    return false;
                }
                if (!this.d1.Equals(compareItem.d1))
                {
                    return false;
                }
                if (!this.d2.Equals(compareItem.d2))
                {
                    return false;
                }
                if (!this.sector.Equals(compareItem.sector))
                {
                    return false;
                }
                if (!this.coarseAngle.Equals(compareItem.coarseAngle))
                {
                    return false;
                }
            }
            else
            {
                return base.Equals(obj);
            }
            // Reached only when all fourteen fields matched.
            return true;
        }

        #endregion Overrides of Object

        #region Operators

        /// <summary>
        /// Casting to System.Object makes the null tests compare references instead of calling this
        /// operator again, which would recurse without end. Both null gives true and a null a gives
        /// false; otherwise Equals decides, and it returns false for a null b.
        /// </summary>
        public static bool operator ==(AngleData a, AngleData b)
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

        /// <summary>
        /// Defined as the negation of == so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(AngleData a, AngleData b)
        {
            return !(a == b);
        }
        #endregion Operators

        #region Serialization

        /// <summary>
        /// The sensor enum goes through CalrivoSerializeRoot.WriteEnum while every other field
        /// writes itself. The catch rethrows the original exception, so a failure midway leaves the
        /// fields already written in the stream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.row.ToBinaryStream(writer);

                CalrivoSerializeRoot.WriteEnum<Sally.AngleTest.CcdSensor>(this.sensor, writer);
                this.refLine1.ToBinaryStream(writer);
                this.intenceR1.ToBinaryStream(writer);
                this.dataLine1.ToBinaryStream(writer);
                this.intenceD1.ToBinaryStream(writer);
                this.dataLine2.ToBinaryStream(writer);
                this.intenceD2.ToBinaryStream(writer);
                this.refline2.ToBinaryStream(writer);
                this.intenceR2.ToBinaryStream(writer);
                this.d1.ToBinaryStream(writer);
                this.d2.ToBinaryStream(writer);
                this.sector.ToBinaryStream(writer);
                this.coarseAngle.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parsed becomes Ok only after the last field is unpacked. Any exception sets Parse_Error
        /// and is rethrown; fields unpacked before the failure keep their newly read values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.row);
                // Casting through object lets the conversion to CcdSensor compile whatever type
                // ReadEnum is declared to return.
                this.sensor = (Sally.AngleTest.CcdSensor)(object)CalrivoSerializeRoot.ReadEnum<Sally.AngleTest.CcdSensor>(reader);
                Globals.UnPack(reader, out this.refLine1);
                Globals.UnPack(reader, out this.intenceR1);
                Globals.UnPack(reader, out this.dataLine1);
                Globals.UnPack(reader, out this.intenceD1);
                Globals.UnPack(reader, out this.dataLine2);
                Globals.UnPack(reader, out this.intenceD2);
                Globals.UnPack(reader, out this.refline2);
                Globals.UnPack(reader, out this.intenceR2);
                Globals.UnPack(reader, out this.d1);
                Globals.UnPack(reader, out this.d2);
                Globals.UnPack(reader, out this.sector);
                Globals.UnPack(reader, out this.coarseAngle);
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
