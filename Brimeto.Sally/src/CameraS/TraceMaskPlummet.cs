namespace Brimeto.Sally.CameraS {
    using System.ComponentModel;

    /// <summary>
    /// Enum specifying plummet trace masks
    /// </summary>
    [Description("Enum specifying plummet trace masks")]
    public enum TraceMaskPlummet : uint {
        /// <summary>
        /// These are single-bit flags, so masks combine with OR; for example CamCtrl | Coord gives
        /// 0x00000005.
        /// </summary>
        CamCtrl = 0x00000001, ///< CamCtrl
        Sensor = 0x00000002, ///< Sensor
        Coord = 0x00000004, ///< Coord
        FiCam = 0x00000008, ///< FiCam
        PlummetError = 0x00000010, ///< Error
        TemperatureCompensation = 0x00000020, ///< TempComp
        CameraDrivers = 0x00000040, ///< Drivers
        CameraSensors = 0x00000080, ///< Sensors
        FileIo = 0x00000100, ///< FileIo
    }
}
