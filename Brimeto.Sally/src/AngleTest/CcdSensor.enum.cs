using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;
using System.ComponentModel;

namespace Brimeto.Sally.AngleTest {
    /// <summary>
    /// The angle meter has two sensor for the horizontal and two for the vertical
    /// </summary>
    [DescriptionAttribute("The angle meter has two sensor for the horizontal and two for the vertical")]
	public enum CcdSensor:ushort {
        /// <summary>
        /// First Vertical Meter
        /// </summary>
        Vertical2 = 0,        // First Vertical Meter
        /// <summary>
        /// Scnd. Meter
        /// </summary>
        Horizontal1 = 1,        // Scnd. Meter
        /// <summary>
        /// Third Meter
        /// </summary>
        Horizontal2 = 2,        // Third Meter
        /// <summary>
        /// Fourth Meter
        /// </summary>
        Vertical1 = 3,        // Fourth Meter
        /// <summary>
        /// Initial indication
        /// </summary>
        None = 0xffff,        // Initial indication
	}
}
