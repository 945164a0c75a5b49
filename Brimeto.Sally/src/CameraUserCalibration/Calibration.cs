namespace Brimeto.Sally.CameraUserCalibration {
    /// <summary>
    /// Events for receiving data from the CameraUserCalibration module.
    /// </summary>
    public enum EventId : byte {
        /// <summary>
        /// Event 2 is kept only so its number stays reserved, even though it is marked obsolete.
        /// </summary>
        CollimationCalibrationMeasurementComplete = 1, ///< Data points for camera collimation calibration. Supersedes, CollimationCalibrationMeasurementPoints as of 3.732
        RotationCenterCalibrationMeasurementComplete = 2, ///< OBSOLETE, replaced by MeasurementComplete (not implemented anyway)
    }
    /// <summary>
    /// Functions supported by the CameraUserCalibration module.
    /// </summary>
    public enum FunctionId : byte {
        /// <summary>
        /// Functions 1 and 5 both get collimation points; 5 is a newer code, and both numbers stay
        /// assigned.
        /// </summary>
        GetCameraCollimationCalibrationMeasurementPoints = 1, ///< Get camera collimation calibration data points
        StopGetCameraCollimationCalibrationMeasurementPoints = 2, ///< Stop getting camera collimation calibration data points (suppressing the issue of the remaining ones)
        GetRotationCenterCalibrationMeasurementPoints = 3, ///< Get rotation center calibration data points
        GetRegionOfInterestSize = 4, ///< Get region of interest size
        GetCameraCollimationCalibrationMeasurementPoints2 = 5, ///< Get camera collimation calibration data points
    }
}
