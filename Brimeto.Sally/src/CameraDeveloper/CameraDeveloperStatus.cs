namespace Brimeto.Sally.CameraDeveloper {
    /// <summary>
    /// Function specific variants of the XNP function that CameraDeveloper responds to.
    /// </summary>
    public enum FunctionId : byte {
        /// <summary>
        /// These codes travel as a byte in the XNP function field, so each must stay unique and
        /// below 256.
        /// </summary>
        WriteRegister = 1, ///<Write value to register
        ReadRegister = 2, ///<Read register
        Debug = 3, ///<Debug functions
        RunStabilityTest = 4, ///<Run stability test
        SetIgnoreCapabilities = 5, ///<Set ignore capabilities
        SetWhiteBalanceSetting = 6, ///<Set white balance setting
        SetSaturationSetting = 7, ///<Set saturation setting
        SetImageRotation = 8, ///<Set Image Rotation
        SetLineStretch = 9, ///<Set Line Stretch
        SetContrastSetting = 10, ///<Set Contrast
        SetGreySettings = 11, ///<Set Grey Settings
        SetCropAndScaleConfiguration = 12, ///<Set Vga image crop and scale parameters
        SetReadoutOffset = 13, ///<Set Vga image readout offset
        SetSubPixelAlgorithm = 14, ///<Set sub pixel algorithm, parabola fit or weighted average
    }
    /// <summary>
    /// Debug enable values. These two first values MUST match the one defined in Cameras StandaloneFunctions::CameraParams::Mask
    /// </summary>
    public enum StabilityTest : uint {
        /// <summary>
        /// The summary requires the first two values to match the camera side's mask, so
        /// renumbering ZoomVideoTest or StartZoomStopVideoTest breaks that link.
        /// </summary>
        ZoomVideoTest = 0, ///<ZoomVideoTest                  | This test is a zoom test that start and stops the video while zooming. Changing parameters when between zooms. The requests: ZoomVideoReq, StopVideoCameraReq, ZoomVideoReq, ZoomVideoReq, StopVideoCameraReq, StartVideoReq, StopVideoCameraReq, StartVideoReq, ZoomVideoReq, StopVideoCameraReq, SetIgnoreCapabilitiesCameraReq.
        StartZoomStopVideoTest = 1, ///<StartZoomStopVideoTest     | This tests starts a zoom and stops capturing directly after zooming stops, with no wait in between. The requests: ZoomVideoReq, StopVideoCameraReq, ZoomVideoReq, ZoomVideoReq, StopVideoCameraReq, StartVideoReq, StopVideoCameraReq, StartVideoReq, StopVideoCameraReq, SetIgnoreCapabilitiesCameraReq.
        StartZoomStopVideoReadTest = 2, ///<StartZoomStopVideoReadTest| This test is a zoom test that start and stops the video while zooming. With a read of registers in between.
    }
    /// <summary>
    /// Type of sub pixel fit algorithm to use
    /// </summary>
    public enum SubPixelFitAlgorithm : uint {
        /// <summary>
        /// Zero turns the fit off, so a zero-filled request gets no sub pixel fit.
        /// </summary>
        None = 0, ///< Don't do sub pixel fit
        ParabolaFit = 1, ///< Use parabola fit algorithm
        WeightedAverage = 2, ///< Use weighted average algorithm
    }
    /// <summary>
    /// White balance modes
    /// </summary>
    public enum WhiteBalanceMode : uint {
        /// <summary>
        /// This numbering differs from the CameraSTest WhiteBalanceMode, where 0 is AutoSimple and
        /// 1 is Manual, so the two must not be cast into each other.
        /// </summary>
        WhiteBalanceMode_Manual = 0, ///< WhiteBalanceMode_Manual
        WhiteBalanceMode_AutomaticSimple = 1, ///< WhiteBalanceMode_AutomaticSimple
        WhiteBalanceMode_AutomaticAdvanced = 2, ///< WhiteBalanceMode_AutomaticAdvanced
    }
}
