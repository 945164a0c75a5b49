/*
 * Defines the trace filter bits for the Pcs trace channel. Each member occupies one distinct bit,
 * from 0x1 up to 0x800, so masks combine with bitwise OR and are tested with AND.
 */
using System.ComponentModel;

namespace Brimeto.Sally.Pcs
{
    /// <summary>
    /// The twelve members fill bits 0 to 11 of the uint. For example, General | Fpga | Startup
    /// gives 0x121, and any bit above 0x800 names no member.
    /// </summary>
    [Description("Masks for trace channel Pcs .CoreCommon::TraceChannel_PcsTrace")]
    public enum TraceMaskPcsChannel : uint
    {
        [Description("Extra info and error reports about pcs.")]
        General = 0x1,
        [Description("Extra info and error reports from pcs control.")]
        Control = 0x2,
        [Description("Extra info and error reports from pcs tests.")]
        Test = 0x4,
        [Description("Extra info and error reports for tracker.")]
        Tracker = 0x8,
        [Description("Extra info and error reports for power handling.")]
        Power = 0x10,
        [Description("Extra info and error reports for FPGA.")]
        Fpga = 0x20,
        [Description("Extra info and error reports for Accelerometer.")]
        Accelerometer = 0x40,
        [Description("Use for temorary trace of float values. Chanes in code needs.")]
        FloatArray = 0x80,
        [Description("Extra info and errors on startup.")]
        Startup = 0x100,
        [Description("Print to uart on startup.")]
        PrintStartup = 0x200,
        [Description("Info about power state handing.")]
        DevicePowerState = 0x400,
        [Description("Measuring critical times in the servo-loop.")]
        ServoLoopTimes = 0x800,
    }
}
