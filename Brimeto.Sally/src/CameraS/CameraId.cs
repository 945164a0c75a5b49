namespace Brimeto.Sally.CameraS {
    using System.ComponentModel;

    /// <summary>
    /// Camera identification number
    /// </summary>
    [Description("Camera identification number")]
    public enum CameraId : byte {
        /// <summary>
        /// Zero marks an illegal id and values 1 to 3 are unassigned, so code checking ids must not
        /// treat every value up to 9 as a camera.
        /// </summary>
        IllegalCameraId = 0, ///< iCameraId
        OverviewCamera = 4, ///< OverviewCamera
        TeleCamera = 5, ///< TeleCamera
        MeasureCamera = 6, ///< MeasureCamera
        PanoramaCamera = 7, ///< PanoramaCamera
        PlummetCamera = 8, ///< PlummetCamera
        BundleCam = 9, ///< BundleCam
    }
    /// <summary>
    /// Defines the rotation in the image.
    /// </summary>
    [Description("OBSOLETE, use ImageOrientation. Image rotations enum for describing rotation of the image")]
    public enum ImageRotation : uint {
        /// <summary>
        /// These values match ImageOrientation, 0 for not rotated and 1 for 180 degrees, so a value
        /// keeps its meaning when moved between the two.
        /// </summary>
        ImageRotation0 = 0, ///< ImageRotation0
        ImageRotation180 = 1, ///< ImageRotation180
    }
    /// <summary>
    /// State of the target illumination (TIL) LED
    /// </summary>
    [Description("State of the target illumination (TIL) LED")]
    public enum IlluminationState : uint {
        /// <summary>
        /// There is no zero member, so a zero-initialized value of this type names no state.
        /// </summary>
        On = 1,
        Off = 2,
        [Description("Flashing the LED")]
        Flashing = 3, ///< Flashing the LED
    }
    /// <summary>
    /// Zoom factor
    /// </summary>
    [Description("OBSOLETE! Zoom factor is now sent as a uint")]
    public enum ZoomFactor : uint {
        /// <summary>
        /// The member value equals the zoom factor itself, so X3 is 3.
        /// </summary>
        X1 = 1, ///< X1
        X2 = 2, ///< X2
        X3 = 3, ///< X3
        X4 = 4, ///< X4
    }
}
