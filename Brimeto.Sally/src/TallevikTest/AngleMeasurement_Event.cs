using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.TallevikTest
{
    /// <summary>
    /// Carries the measurement from the sensors, the temperature, the angle, and the Axis id.
    /// </summary>
    [DeviceEvent]
    public class AngleMeasurement_Event: DeviceEventFromServer<AngleMeasurement_Event>
    {
        /// <summary>
        /// The cmd identification (8 bit) for the Event AngleMeasurement_Event.
        /// </summary>
        public const byte Id = 1;

        private SensorMeasurement sensor1;
        private SensorMeasurement sensor2;
        private TD32 temperature;
        private TD64 angle;
        private Axis axis;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AngleMeasurement_Event()
        {
            // Defaults give two empty sensor records, so the event can be written before every
            // property is set.
            sensor1 = new SensorMeasurement();
            sensor2 = new SensorMeasurement();
            temperature = new TD32();
            angle = new TD64();
            // default(Axis) is the enum member with value zero.
            axis = default(Axis);
        }
        /// <summary>
        /// The value constructor.
        /// </summary>
        /// <param name="sensor1">For more information look at the property <see cref="Sensor1"/>.</param>
        /// <param name="sensor2">For more information look at the property <see cref="Sensor2"/>.</param>
        /// <param name="temperature">For more information look at the property <see cref="Temperature"/>.</param>
        /// <param name="angle">For more information look at the property <see cref="Angle"/>.</param>
        /// <param name="axis">For more information look at the property <see cref="Axis"/>.</param>
        public AngleMeasurement_Event( SensorMeasurement sensor1, SensorMeasurement sensor2, TD32 temperature, TD64 angle, Axis axis )
        {
            this.sensor1 = sensor1;
            this.sensor2 = sensor2;
            this.temperature = temperature;
            this.angle = angle;
            this.axis = axis;
        }
        /// <summary>
        /// The measurement from sensor 1.
        /// </summary>
        [Description("The measurement from sensor 1.")]
        public SensorMeasurement Sensor1
        {
            get { return sensor1 ; }
            set { this.sensor1 = value; }
        }
        /// <summary>
        /// The measurement from sensor 2.
        /// </summary>
        [Description("The measurement from sensor 2.")]
        public SensorMeasurement Sensor2
        {
            get { return sensor2 ; }
            set { this.sensor2 = value; }
        }
        /// <summary>
        /// The temperature of the asmu.
        /// </summary>
        [Description("The temperature of the asmu.")]
        public TD32 Temperature
        {
            get { return temperature ; }
            set { this.temperature = value; }
        }
        /// <summary>
        /// The final angle of the axis, combined value of sensor 1 and sensor 2. Range from 0 to 2 x pi.
        /// </summary>
        [Description("The final angle of the axis, combined value of sensor 1 and sensor 2. Range from 0 to 2 x pi.")]
        public TD64 Angle
        {
            // Carried as received; it is not computed here from Sensor1 and Sensor2.
            get { return angle ; }
            set { this.angle = value; }
        }
        /// <summary>
        /// The axis that sends the event
        /// </summary>
        [Description("The axis that sends the event")]
        public Axis Axis
        {
            get { return axis ; }
            set { this.axis = value; }
        }

        /// <summary>
        /// Kept equal to the Id constant above, on interface 43.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 1; } }

        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override string Func_Name { get { return "AngleMeasurement"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 43; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Wire order is sensor 1, sensor 2, temperature, angle, then the axis enum, and
                // ParseBinaryStream mirrors it. Each sensor record is written by
                // SensorMeasurement.ToBinaryStream, so a change to that layout also changes this
                // event. A null sensor property throws NullReferenceException here.
                sensor1.ToBinaryStream(writer);
                sensor2.ToBinaryStream(writer);
                temperature.ToBinaryStream(writer);
                angle.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<Axis>(axis, writer);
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
                // Status is set to Parsed only after every field is read. A failure sets
                // ParseError and rethrows, and fields already read keep their new values.
                Globals.UnPack<SensorMeasurement>(reader, out sensor1);
                Globals.UnPack<SensorMeasurement>(reader, out sensor2);
                Globals.UnPack<TD32>(reader, out temperature);
                Globals.UnPack<TD64>(reader, out angle);
                axis = (Axis)CalrivoSerializeRoot.ReadEnum<Axis>(reader);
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
