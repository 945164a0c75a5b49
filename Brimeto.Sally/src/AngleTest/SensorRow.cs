/*
 * Holds one row of pixel values from a chosen sensor, as a sensor enum, a row number and a pixel
 * array, and moves it to and from a binary stream. The sensor goes through CalrivoSerializeRoot's
 * enum helpers, while the row and pixels use their own stream methods. Both sides keep the fixed
 * order sensor, row, pixel. The Pixel property turns the internal TArray into a plain array for a
 * property grid.
 */
using System;


using System.ComponentModel;

using System.Xml.Serialization;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.AngleTest
{
    /*
     * File: SensorRow.cs
     * Parser om vertikale raekker fra sensorerne.
     */


    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SensorRow : DeviceValueType
    {
        /// <summary>
        /// Returned by Type_Id. It differs from the numbers used by the other value classes here.
        /// </summary>
        public const ushort TypeId = 52046;
        //Feltvariable
        private CcdSensor sensor;
        private TU16 row;
        private TArray<TU8> pixel;


        public SensorRow()
        {
            // A new row defaults to CcdSensor.Vertical2 with empty row and pixel values.
            // ParseBinaryStream overwrites all three.
            sensor = CcdSensor.Vertical2;
            row = new TU16();
            pixel = new TArray<TU8>();
        }

        public SensorRow(CcdSensor sensor, TU16 row, TArray<TU8> pixel)
        {

            // No checks are made. A null row or pixel makes Equals or ToBinaryStream throw later.
            this.sensor = sensor;
            this.row = row;
            this.pixel = pixel;
        }

        //Visning i eigenskabsvinduet.
        [Description(null)]
        public CcdSensor Sensor
        { 
            get {return sensor; }
            set { sensor = value; }
        }

        [Description(null)]
        public TU16 Row
        { 
            get {return row; }
            set { row = value; }
        }

        [Description(null)]
        public TU8[] Pixel
        { 
            // Converts both ways through the explicit conversions between TArray<TU8> and TU8[].
            // The setter replaces the whole pixel field.
            get { return (TU8[])this.pixel; }
            set { this.pixel = (TArray<TU8>)value ;}
        }



        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            // The constant hash stays consistent with Equals for any field values.
            return 0;
        }

        public override bool Equals(object obj)
        { 
            if (obj == null)
                return false;
            // Only an exact type match passes. Derived types fall to base.Equals.
            if (obj.GetType() == typeof(SensorRow))
                {
                    SensorRow tmpInstance = (SensorRow)obj;
                    // The sensor is compared as an enum value first, then the row, then the pixel
                    // array through TArray's Equals.
                    if (!sensor.Equals(tmpInstance.sensor))
                        return false;
                    if (!row.Equals(tmpInstance.row))
                        return false;
                    if (!pixel.Equals(tmpInstance.pixel))
                        return false;
                    return true;
                }
            return base.Equals(obj);
        }

        public static bool operator ==(SensorRow a, SensorRow b)
        {
            // The object casts compare references and avoid re-entering this operator.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }
        public static bool operator !=(SensorRow a, SensorRow b)
        {
            return (!(a == b));
        }


        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The enum is written first through the generic helper, so the read below must
                // decode the same enum type first.
                CalrivoSerializeRoot.WriteEnum<CcdSensor>(sensor, writer);
                row.ToBinaryStream(writer);
                pixel.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // ReadEnum's result is cast back to CcdSensor. The reads follow the write order,
                // and Parsed becomes Yes only after the pixels are read.
                sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
                Globals.UnPack(reader, out row);
                Globals.UnPack(reader, out pixel);
                Parsed = ParsedStatus.Yes;
            }
            catch (Exception)
            {
                // Marks the failure and rethrows the original exception.
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }
}
