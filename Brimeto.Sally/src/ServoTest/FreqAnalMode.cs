using System.ComponentModel;

namespace Brimeto.Sally.ServoTest
{
    /// <summary>
    /// Frequency analysis modes
    /// </summary>
    public enum FreqAnalMode : uint
    {
        /// <summary>
        /// The numeric values are carried over the wire, so renumbering an existing mode changes
        /// what the receiving side runs. Values start at 1, and zero names no mode.
        /// </summary>
        HorOpen = 1,
        VertOpen = 2,
        /// <summary>
        /// Accelerometer 1 open loop.
        /// </summary>
        [Description("Accelerometer 1 open loop.")]
        Acc1Open = 3,
        /// <summary>
        /// Accelerometer 2 open loop.
        /// </summary>
        [Description("Accelerometer 2 open loop.")]
        Acc2Open = 4,
        Sinus = 5,
    }
}
