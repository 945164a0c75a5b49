/*
 * Declares the byte- and uint-backed codes for the TallevikTest service: function and event IDs,
 * potentiometer channels, sensors and axes.
 */
using System.ComponentModel;

namespace Brimeto.Sally.TallevikTest
{
    public enum FunctionId : byte
    {
        Set5VPowerSupply = 1,
        /// <summary>
        /// Members after Set5VPowerSupply number themselves consecutively, so this is 2 and
        /// MeasureDistance is 17; inserting a member shifts every later code.
        /// </summary>
        Set1V8PowerSupply,
        SetDigitalPotentiometer,
        StartAngleMeasurement,
        StopAngleMeasurement,
        ResetAngleMeasurement,
        EnableCompensations,
        SetAmplitudeCompensator,
        SetSensorCompensator,
        SetPeriodCompensator,
        ServoStart,
        ServoStop,
        ServoPosition,
        ServoSpeed,
        LaserOn,
        LaserOff,
        MeasureDistance
    };

    public enum EventId : byte
    {
        AngleMeasurement = 1
    };

    /// <summary>
    /// The channel of all the digital potentiometers of the TALLEVIK.
    /// </summary>
    [Description("The channel of all the digital potentiometers of the TALLEVIK.")]
    public enum DigitalPotentiometerChannel : uint
    {
        /// <summary>
        /// Channels run 1 to 8, so a zero value names no channel.
        /// </summary>
        Fine1AOffset = 0x01,
        Fine1BOffset = 0x02,
        Fine1AGain = 0x03,
        Fine1BGain = 0x04,
        Fine2AOffset = 0x05,
        Fine2BOffset = 0x06,
        Fine2AGain = 0x07,
        Fine2BGain = 0x08
    }

    public enum Sensor : uint
    {
        /// <summary>
        /// The first (sensor1) of an Asmu.
        /// </summary>
        [Description("The first (sensor1) of an Asmu.")]
        Sensor1 = 0x01,
        /// <summary>
        /// The second (sensor2) of an Asmu.
        /// </summary>
        [Description("The second (sensor2) of an Asmu.")]
        Sensor2 = 0x02,
        /// <summary>
        /// Takes 3, following Sensor2.
        /// </summary>
        frontEnd = 3,
    }

    public enum Axis : uint
    {
        Horizontal = 0x01,
        Vertical = 0x02,
        /// <summary>
        /// Shares value 1 with Horizontal, so converting 1 back to a name may give either.
        /// </summary>
        az = Horizontal,
    }
}
