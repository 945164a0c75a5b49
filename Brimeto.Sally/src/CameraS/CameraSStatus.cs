namespace Brimeto.Sally.CameraS {
    using System.ComponentModel;

    /// <summary>
    /// Function specific variants of the XNP function that CameraS responds to.
    /// </summary>
    public enum FunctionId : byte {
        /// <summary>
        /// The values are not in numeric order and some numbers are marked obsolete, so a new
        /// function must take a free number, 29 or higher, and never reuse one.
        /// </summary>
        CaptureImageManual = 1, ///< Request to capture and store an image with manual exposure time settings
        StartVideo = 2, ///< Request to start the video capturing
        StopVideo = 3, ///< Request to stop capturing video
        ZoomVideo = 6, ///< Request to zoom video (equals changing zoom factor)
        Ov5642WriteReg = 8, ///< Request option to write single register to the camera (debug purpose)
        Ov5642ReadReg = 9, ///< Request option to read single register to the camera (debug purpose)
        CaptureImageAuto = 11, ///< Request to capture and store an image with automatic exposure time settings
        /// <summary>
        /// Obsolete entries keep their numbers so that older senders still map to known codes.
        /// </summary>
        CaptureImage = 4, ///< OBSOLETE, as of release 3.726, due to splitting if capture image into Auto and Manual exposure
        ChangeVideoWhiteBalance = 5, ///< OBSOLETE, as of release 3.726, replaced by SetWhiteBalanceSettingsReq
        ChangeVideoBrightness = 7, ///< OBSOLETE, as of release 3.726, replaced by SetExposureSettingsReq
        ChangeVideoSharpness = 10, ///< Request to change the value of the image sharpness
        SetSpotExposure = 12, ///< Request to set spot exposure
        SetVgaCenter = 13, ///< Request to change the parameters for the VGA image
        SetTargetIllumination = 14, ///< Request to set the state of the target illumination LED
        SetPanoramaMode = 16, ///< Request to enable/disable panorama mode
        GetCameraCollimationCalibration = 15, ///< Request the camera collimation calibration
        UpdateCameraCollimationCalibration = 17, ///< Update a single face camera collimation calibration
        CalculateCameraCollimationCalibration = 18, ///< Calculate the camera collimation calibration by fitting a circle
        SetCameraCollimationCalibration = 19, ///< Set the global camera collimation calibration data in camera handler
        SetImageOrientationMode = 20, ///< Set the mode for image orientation
        CaptureImageAuto2 = 21, ///< Not used anymore, use CaptureImageAuto instead
        CaptureImageManual2 = 22, ///< Not used anymore, use CaptureImageManual instead
        StartVideo2 = 23, ///< Not used anymore, use StartVideo instead
        UpdateUserCorrectionOfPlummetRotationCenterVga = 24, ///< Not used
        GetUserCorrectionOfPlummetRotationCenterVga = 25, ///< Not used
        CalculateUserCorrectionOfPlummetRotationCenterVga = 26, ///< Not used
        GetIntrinsicCameraProperties = 27, ///< Request the intrinsic camera properties
        SetUserCorrectionOfPlummetRotationCenterVga = 28, ///< Not used
    }
    /// <summary>
    /// Used by the FrameCompressionInfo, must match enum avResult_t in AV decoder API.
    /// </summary>
    [Description("Compression type for individual frame in H264 stream.")]
    public enum FrameCompressionType : byte {
        /// <summary>
        /// Zero is the interframe (dependent) case, so a default-initialized value never claims to
        /// be an independent I-frame.
        /// </summary>
        [Description("Encoded frame is dependent on data from other frames (P-frame or B-frame).")]
        Interframe = 0, ///< Encoded frame is dependent on data from other frames (P-frame or B-frame).
        [Description("Encoded frame is independent from data in other frames (I-frame).")]
        Intraframe = 1, ///< Encoded frame is independent from data in other frames (I-frame).
    }
    /// <summary>
    /// Events defined for the CameraS module.
    /// </summary>
    public enum EventId : byte {
        /// <summary>
        /// Event numbers are out of order; the third-generation pair is 5 and 6, and older numbers
        /// stay reserved.
        /// </summary>
        IssueVideoFrame = 2, ///< OBSOLETE. This marks an image or broken frame, used to fill up the data area but should not be used anymore.
        VideoFrame = 3, ///< OBSOLETE (replaced by Issue/VideoFrame3). This signal is issued to tell Dispatcher a data frame is ready, used to fill up the data area but should not be used anymore.
        IssueVideoFrame2 = 1, ///< OBSOLETE (replaced by IssueVideoFrame3). This marks the start of a video stream with both the regular video frame setup and a FrameCompressionInfo setup.
        VideoFrame2 = 4, ///< OBSOLETE (replaced by VideoFrame3). This signal is issued to tell Dispatcher both a data frame and a FrameCompressionInfo struct is ready.
        IssueVideoFrame3 = 5, ///< This marks the start of a video stream with a FrameCompressionInfo setup.
        VideoFrame3 = 6, ///< This signal is issued to tell Dispatcher a data frame is ready.
    }
}
