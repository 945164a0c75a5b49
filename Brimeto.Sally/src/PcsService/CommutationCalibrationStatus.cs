/*
 * Lists the states a commutation calibration reports, stored as uint. Values 0 to 3 are overall
 * outcomes, and 4 to 10 are the intermediate steps named by their descriptions.
 */
using System.ComponentModel;

namespace Brimeto.Sally.PcsService
{
    [Description("States for the commutation calibration.")]
    public enum CommutationCalibrationStatus : uint
    {
        /// <summary>
        /// Uninitialized is 0, so a default or zero-filled CommutationCalibrationStatus reads as
        /// this member rather than as Error.
        /// </summary>
        Uninitialized = 0,
        [Description("An error occurred during calibration.")]
        Error = 1,
        Uncalibrated = 2,
        Calibrated = 3,
        [Description("Apply power, step ComAngle 500 to 0, to get angle with approx 90 degrees displacement.")]
        StepComAngleToZero = 4,
        [Description("Wait for control error for given commutation angle.")]
        WaitForComAngleControlError = 5,
        [Description("Wait for start position.")]
        WaitForStartPos = 6,
        [Description("Wait positive movement.")]
        WaitForPositionB = 7,
        [Description("Wait for negative movement.")]
        WaitForPositionA = 8,
        [Description("Wait for the motor direction measurement.")]
        WaitForDirection = 9,
        [Description("Test commutation angle values distributed around a period")]
        SrvStepComAngleThroughPeriod = 10,
    }
}
