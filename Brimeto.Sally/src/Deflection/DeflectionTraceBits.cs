namespace Brimeto.Sally.Deflection {
    using System.ComponentModel;

    /// <summary>
    /// Trace channels for the deflection module
    /// </summary>
    [Description("A bitmask for deflection traces.")]
    public enum DeflectionTraceBits : uint {
        /// <summary>
        /// These are single-bit flags combined with OR; the next free bit is 0x00000040.
        /// </summary>
        [Description("Trace output from the deflection code of the device.")]
        Device = 0x00000001, ///< Trace output from the deflection code of the device
        [Description("Trace output from the deflection controller.")]
        Controller = 0x00000002, ///< Trace output from the deflection controller
        /// <summary>
        /// There are three PID traces for the prism (static, speed and phase) plus one for the
        /// accelerometer, so each loop can be traced on its own.
        /// </summary>
        PidStatic = 0x00000004, ///< Trace the pid loop controlling the PCB in static mode
        PidDynamicW = 0x00000008, ///< Trace the pid loop controlling the speed of the prism
        PidDynamicFi = 0x00000010, ///< Trace the pid loop controlling the phase of the prism
        PidAccelerometer = 0x00000020 ///< Trace the pid loop controlling the accelerometer
    }
}
