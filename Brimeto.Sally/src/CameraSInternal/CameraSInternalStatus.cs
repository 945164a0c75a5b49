namespace Brimeto.Sally.CameraSInternal {
    using System.ComponentModel;

    /// <summary>
    /// Function codes to use in responses.
    /// </summary>
    public enum FunctionId : byte {
        /// <summary>
        /// The "2" variants take new numbers 4 and 5 rather than replacing 1 and 2, so both
        /// versions stay addressable.
        /// </summary>
        CaptureImageMatchingTemplate = 1, ///< Request to capture and store an matching template image
        GetImageMatchingTemplateAngles = 2, ///< Request to get angles for the measured matching template
        GetRegionOfInterestSizeInternal = 3, ///< Request to get region of interest size
        CaptureImageMatchingTemplate2 = 4, ///< Request to capture and store an matching template image, version 2
        GetImageMatchingTemplateAngles2 = 5, ///< Request to get angles for the measured matching template, version 2
    }
    /// <summary>
    /// Face1 is 0 and Face2 is 1, so a zero-filled value means the first face.
    /// </summary>
    public enum Face : uint {
        [Description("Face1")]
        Face1 = 0, ///< The first face
        [Description("Face2")]
        Face2 = 1, ///< The second face
    }
    /// <summary>
    /// Events defined for the CameraSInternal module.
    /// </summary>
    public enum EventId : byte {
        GetImageMatchingTemplateAnglesComplete = 1, ///< Get image matching template angles event
    }
}
