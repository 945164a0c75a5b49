namespace Brimeto.Sally.CameraS {
    using System.ComponentModel;

    /// <summary>
    /// The projecting properties of a lens (for example if the lens is a fish eye lens)
    /// </summary>
    [Description("The projecting properties of a lens (for example if the lens is a fish eye lens)")]
    public enum LensType : uint {
        /// <summary>
        /// Zero is rectilinear, so zero-filled data reads as a rectilinear lens.
        /// </summary>
        RectiLinearLens = 0, ///<Rectilinear lens
        FThetaLens = 1, ///<F-theta lens. (Larger angle of view on the edges)
    }
}
