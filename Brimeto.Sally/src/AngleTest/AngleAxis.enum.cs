using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;

namespace Brimeto.Sally.AngleTest {
    /// <summary>
    /// Axis indicator 
    /// </summary>
	public enum AngleAxis:uint {
        /// <summary>
        /// Horizontal axis
        /// </summary>
        HorAxis = 1,        // Horizontal axis
        /// <summary>
        /// Vertical axis
        /// </summary>
        VertAxis = 2,        // Vertical axis
	}
}
