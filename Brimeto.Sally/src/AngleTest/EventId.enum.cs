using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;

namespace Brimeto.Sally.AngleTest {
    /// <summary>
    /// Id's for angle events distributed by MB
    /// </summary>
	public enum EventId:byte {
        /// <summary>
        /// Ccd data line received
        /// </summary>
        CcdLine = 12,        // Ccd data line received
        /// <summary>
        /// Fine Angle in standard units (15Hz)
        /// </summary>
        FineAngle = 0x78,        // Fine Angle in standard units (15Hz)
        /// <summary>
        /// Coarse Angle in standard units (3.5Hz)
        /// </summary>
        CoarseAngle = 0x79,        // Coarse Angle in standard units (3.5Hz)
        /// <summary>
        /// Fine or coarse Angle in standard units at a rate defined in onAngle
        /// </summary>
        Angle = 0x7a,        // Fine or coarse Angle in standard units at a rate defined in onAngle
        /// <summary>
        /// û Check coarse angle hardware (1Hz)
        /// </summary>
        CheckCoarse = 1,        // û Check coarse angle hardware (1Hz)
        /// <summary>
        /// û Check fine angle hardware (1 Hz)
        /// </summary>
        CheckFine = 3,        // û Check fine angle hardware (1 Hz)
        /// <summary>
        /// û Check arctan engine
        /// </summary>
        CheckArctg = 2,        // û Check arctan engine
        /// <summary>
        /// Sensor off line
        /// </summary>
        BadFineLine = 4,        // Sensor off line
        /// <summary>
        /// Check speed and position.
        /// </summary>
        CompeareCoarse = 5,        // Check speed and position.
	}
}
