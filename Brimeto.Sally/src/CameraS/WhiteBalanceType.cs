namespace Brimeto.Sally.CameraS {
    using System.ComponentModel;

    /// <summary>
    /// White balance modes
    /// </summary>
    [Description("White balance modes")]
    public enum WhiteBalanceType : uint {
        /// <summary>
        /// Represents an automatic white balancing
        /// </summary>
        [Description("Represents an automatic white balancing")]
        Automatic = 0,
        /// <summary>
        /// Represents a white balancing preset for daylight conditions
        /// </summary>
        [Description("Represents a white balancing preset for daylight conditions")]
        Daylight = 1,
        /// <summary>
        /// Represents a white balancing preset for light bulb conditions
        /// </summary>
        [Description("Represents a white balancing preset for light bulb conditions")]
        LightBulb = 2,
        /// <summary>
        /// Represents a white balancing preset for cloudy conditions
        /// </summary>
        [Description("Represents a white balancing preset for cloudy conditions")]
        Cloudy = 3,
        /// <summary>
        /// OBSOLETE, AutomaticSimple and Automatic are the same.
        /// </summary>
        [Description("OBSOLETE, AutomaticSimple and Automatic are the same.")]
        AutomaticSimple = 4,
    }
};
