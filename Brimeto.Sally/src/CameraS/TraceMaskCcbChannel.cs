namespace Brimeto.Sally.CameraS {
    using System.ComponentModel;

    /// <summary>
    /// Enum specifying CCB trace mask
    /// </summary>
    [Description("Enum specifying CCB trace mask")]
    public enum TraceMaskCcbChannel : uint {
        /// <summary>
        /// Each member is a single bit, so masks combine with bitwise OR; a new member needs the
        /// next free bit, 0x00000800.
        /// </summary>
        CoordTaskInfo = 0x00000001, ///< Coord
        ServoFocusEngine = 0x00000002, ///< AF
        CameraEngine = 0x00000004, ///< CAM
        FiCamera = 0x00000008, ///< FICAM
        Exposure = 0x00000010, ///< EXP
        CcbError = 0x00000020, ///< ERROR
        Compensations = 0x00000040, ///< COMP
        CameraDriversInterface = 0x00000080, ///< DRV
        CameraSensors = 0x00000100, ///< SEN
        StabilityTests = 0x00000200, ///< TEST
        ChipDebugging = 0x00000400, ///< INI
    }
}
