namespace Brimeto.Sally.CameraS {
    using System.ComponentModel;

    /// <summary>
    /// The mode for auto rotating images depending on the telescope orientation. For example if we are in face 2 we auto rotate the image to be right side up if the mode is set to Auto.
    /// </summary>
    [Description("The mode for auto rotating images depending on the telescope orientation. For example if we are in face 2 we auto rotate the image to be right side up if the mode is set to Auto.")]
    public enum ImageOrientationMode : uint {
        /// <summary>
        /// Rotate image automatically depending on oritentation of telescope
        /// </summary>
        [Description("Rotate image automatically depending on oritentation of telescope")]
        Automatic = 0,
        /// <summary>
        /// Lock rotation to 0 degrees
        /// </summary>
        [Description("Lock rotation to 0 degrees")]
        Rotate0 = 1,
        /// <summary>
        /// lock rotation to 180 degrees
        /// </summary>
        [Description("lock rotation to 180 degrees")]
        Rotate180 = 2
    }
}
