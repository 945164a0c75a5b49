namespace Brimeto.Sally.CameraSTest {
    using System.ComponentModel;

    /// <summary>
    /// Exposure regulation mode, auto or manual
    /// </summary>
    [Description("Exposure regulation mode, auto or manual")]
    public enum ExposureMode : uint {
        /// <summary>
        /// Zero selects automatic exposure, so an unset value gives auto mode.
        /// </summary>
        Auto = 0,
        Manual = 1,
    }
    /// <summary>
    /// Function specific variants of the XNP function that CameraSTest responds to.
    /// </summary>
    public enum FunctionId : byte {
        /// <summary>
        /// These are byte-sized function codes for this module only; the same numbers mean other
        /// functions in other modules' FunctionId enums.
        /// </summary>
        SyncTest = 1, ///< Test the responsiveness of a cameraS image process
        SetExposure = 2, ///< Set image exposure parameters
        GetExposure = 3, ///< Get image exposure parameters that are in use
        EnableAcentricZoom = 4, ///< Set (enable) the acentric zoom factor (for testing purpose)
        DisableAcentricZoom = 5, ///< Disable the acentric zoom (for testing purpose)
        SetExposureSettings = 6, ///< Start capturing images in manual or auto exposure mode continuously
        SetWhiteBalanceSettings = 7, ///< Set the white balance to automatic or manual with specified values of the red and blue gain
        StartCapturing = 8, ///< Request to start capturing in different modes. OBS. This is for testing only. This is not a regular operation.
        StopCapturing = 9, ///< Request to stop capturing images.
        SetLineStretchEnable = 10, ///< Enable or disable line stretch.
        SetRectificationEnable = 11, ///< Enable or disable rectification.
    }
    /// <summary>
    /// White balance mode
    /// </summary>
    [Description("White balance mode")]
    public enum WhiteBalanceMode : uint {
        /// <summary>
        /// This mapping has 0 as AutoSimple and 1 as Manual, unlike the CameraDeveloper
        /// WhiteBalanceMode, so values cannot be cast between the two enums.
        /// </summary>
        AutoSimple = 0, ///< Auto simple mode
        Manual = 1, ///< Manual mode
        AutoAdvanced = 2, ///< Auto advanced mode
    }
}
