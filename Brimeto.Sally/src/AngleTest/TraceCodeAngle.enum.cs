using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;
using System.ComponentModel;

namespace Brimeto.Sally.AngleTest {
    /// <summary>
    /// Trace codes for angle
    /// </summary>
	public enum TraceCodeAngle:uint {
        /// <summary>
        /// The trace codes form a contiguous block from 0x2100 to 0x210d; a new code should take
        /// the next free value, 0x210e.
        /// </summary>
        Angle = 0x2100,
        Warning = 0x2101,
        Error = 0x2102,
        StartUp = 0x2103,
        Lost = 0x2104,
        Fpga = 0x2105,
        CalcHor1 = 0x2106,
        CalcHor2 = 0x2107,
        CalcVert1 = 0x2108,
        CalcVert2 = 0x2109,
        AngleCorr = 0x210a,
        /// <summary>
        /// 0x210b is the eleventh step after 0x2100; values must stay fixed because they are
        /// compared as raw numbers.
        /// </summary>
        SensorOffset = 0x210b,
        /// <summary>
        /// CheckSum error in weim-memory
        /// </summary>
        [DescriptionAttribute("CheckSum error in weim-memory")]
        CheckSumError = 0x210c,        // CheckSum error in weim-memory
        /// <summary>
        /// Line center from guess
        /// </summary>
        FineLineCalibGuess = 0x210d,        // Line center from guess
	}
}
