using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;

namespace Brimeto.Sally.AngleTest {
    /// <summary>
    /// Current state of the angle software, can be used to
    /// hold off angle reading while doing other operations.
    /// </summary>
	public enum AngleState:uint {
        /// <summary>
        /// Angle SW is idle
        /// </summary>
        Idle = 0,        // Angle SW IS Idle
        /// <summary>
        /// Angle hard/software is being tested
        /// </summary>
        Test = 1,        // Test the Angle hard and software
        /// <summary>
        /// We are in a state where we read coarse angles
        /// </summary>
        CoarseAngles = 2,
        /// <summary>
        /// In a state where we setup the CCD sensors
        /// </summary>
        InitAngles = 3,        // When we setup the CCD sensors
        /// <summary>
        /// In angle normal state and reads the fine angles
        /// </summary>
        Running = 4,        // In a state where the Fine Angles are READ
	}
}
