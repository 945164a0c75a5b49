namespace Brimeto.Sally.CameraS {
    using System.ComponentModel;

    /// <summary>
    /// Image orientation flag indicating if the image is rotated relative to the intrinsic and extrinsic properties
    /// </summary>
    [Description("Image orientation flag indicating if the image is rotated relative to the intrinsic and extrinsic properties")]
    public enum ImageOrientation : uint {
        /// <summary>
        /// Only the two values 0 and 1 exist, so any other value read from data falls outside the
        /// named set.
        /// </summary>
        NotRotated = 0U, ///<Image is not rotated
        Rotated180 = 1U, ///<Image is rotated 180 degrees
    }
}
