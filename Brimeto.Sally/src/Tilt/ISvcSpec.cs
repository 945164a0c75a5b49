using System.ComponentModel;

namespace Brimeto.Sally.Tilt
{
    /// <summary>
    /// These are the function codes of the tilt service, starting at 1.
    /// </summary>
    public enum FunctionId : byte
    {
        /// <summary>
        /// StartDataOutput
        /// </summary>
        StartDataOutput = 1,
        /// <summary>
        /// StopDataOutput
        /// </summary>
        StopDataOutput = 2,
        /// <summary>
        /// StoreTemperatureCompensationCoefficients
        /// </summary>
        StoreTemperatureCompensationCoefficients = 3,
        /// <summary>
        /// GetTemperatureCompensationCoefficients
        /// </summary>
        GetTemperatureCompensationCoefficients = 4
    }

    /// <summary>
    /// The DataOutput event carries the temperature, tilt and status values. Status is decoded
    /// through the Status enum.
    /// </summary>
    public enum EventId : byte
    {
        /// <summary>
        /// DataOutput event including tilt measurement values (temp, tilt, status).
        /// </summary>
        DataOutput = 1
    }

    /// <summary>
    /// Status of the tilt module
    /// </summary>
    [Description("Status of the tilt module")]
    public enum Status : byte
    {
        /// <summary>
        /// OK
        /// </summary>
        Ok,
        /// <summary>
        /// Pendulum position "PIPO/PIPU" is out of range
        /// </summary>
        PendulumOutOfRange,
        /// <summary>
        /// Regulation "RIP" is out of range
        /// </summary>
        RegulationOutOfRange,
        /// <summary>
        /// Pendulum position measurement counter is out of range
        /// </summary>
        MeasCountOutOfRange,
        /// <summary>
        /// Difference between tilt sensor readings is to large
        /// </summary>
        DeviationToLarge,
        /// <summary>
        /// Tilt measurement values are on default.  TIlt meas module is maybe not ready yet after a reset
        /// </summary>
        MeasOnDefault
    };

    /// <summary>
    /// Available trace chanels
    /// </summary>
    [Description("Available trace channels")]
    public enum TraceMaskTiltChannel : uint
    {
        /// <summary>
        /// The trace channels are bit flags, so each new channel needs a distinct power of two.
        /// </summary>
        TiltError = 0x0001,
        TiltEngine = 0x0002
    }
}
