using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;
using System.ComponentModel;

namespace Brimeto.Sally.AngleTest {
    /// <summary>
    /// Reason for debug data.
    /// </summary>
    [DescriptionAttribute("Reason for debug data.")]
	public enum ResonForSensorData:uint {
        /// <summary>
        /// Startup
        /// </summary>
        StartUp = 1,        // Startup
        /// <summary>
        /// When angle is lost
        /// </summary>
        AngleLost = 2,        // When angle is lost
        /// <summary>
        /// Certain function like center row.
        /// </summary>
        Function = 3,        // Certain function like center row.
	}
}
