/*
 * Declares numeric error identifiers grouped by thousands: 1xxx for job-file values that are null
 * or not set, 2xxx for unfinished total-station work, and 3xxx for absent optional GNSS report
 * content. Every value is assigned explicitly, so the number, not the declaration order, defines
 * each code.
 */
namespace Brimeto.Jxl
{
    /// <summary>
    /// Error codes identifiers.
    /// <br />1xxx  Job file data errors.
    /// <br />2xxx  Work in progress errors.
    /// <br />3xxx  Optional report content errors.
    /// </summary>
    internal enum JXLErrorCodes
    {
        #region "Job File Data" 1xxx errors

        #region Point errors

        /// <summary>
        /// Point codes group by tens: 1000s for name and grid coordinates, 1010s for angles, 1020
        /// for azimuth, and 1030s for geodetic position and precision.
        /// </summary>
        Point_Name_Null = 1000,
        Point_East_Null = 1001,
        Point_North_Null = 1002,
        Point_Elev_Null = 1003,
        Point_HA_Null = 1010,
        Point_VA_Null = 1011,
        Point_Azimuth_Null = 1020,
        Point_Latitude_Null = 1030,
        Point_Longitude_Null = 1031,
        Point_Height_Null = 1032,
        Point_HorizontalPrecision_Null = 1033,
        Point_VerticalPrecision_Null = 1034,

        /// <summary>
        /// DOP values and satellite count continue the 1030s after the precisions rather than
        /// starting a new ten.
        /// </summary>
        Point_HDOP_Null = 1035,
        Point_PDOP_Null = 1036,
        Point_VDOP_Null = 1037,
        Point_NoOfSatellites_Null = 1038,

        Target_Height_Null = 1040,
        Target_Type_NotSet = 1041,

        #endregion Point errors

        #region Site Line errors

        /// <summary>
        /// Station codes take the 1050s, between the target codes and the instrument codes.
        /// </summary>
        Station_Name_Null = 1050,
        Station_Height_Null = 1051,

        #endregion Site Line errors

        #region Instrument errors

        Instrument_Type_Null = 1060,
        Instrument_Model_Null = 1061,
        Instrument_Serial_Null = 1062,

        #endregion Instrument errors

        #region Atmosphere errors

        Atmosphere_Temperature_Null = 1070,
        Atmosphere_Pressure_Null = 1071,

        #endregion Atmosphere errors

        #region Coordinate errors

        Coordinates_ProjectHeight_Null = 1080,
        Coordinates_SystemName_Null = 1081,
        Coordinates_ZoneName_Null = 1082,
        Coordinates_DatumName_Null = 1083,

        #endregion Coordinate errors

        #region GPS

        Base_ReceiverType_Null = 1090,
        Base_AntennaType_Null = 1091,
        Base_AntennaHeight_Null = 1092,
        Base_ElevationMask_Null = 1093,
        Base_PdopMask_Null = 1094,
        /// <summary>
        /// Rover codes mirror the base codes 20 higher, for example 1090 becomes 1110; 1115 has no
        /// base counterpart.
        /// </summary>
        Rover_ReceiverType_Null = 1110,
        Rover_AntennaType_Null = 1111,
        Rover_AntennaHeight_Null = 1112,
        Rover_ElevationMask_Null = 1113,
        Rover_PdopMask_Null = 1114,
        Rover_ReducedBaseAntennaHeight_Null = 1115,

        #endregion GPS

        #endregion "Job File Data" 1xxx errors

        #region "Work In Progress" 2xxx errors

        //TS errors
        TS_StationSetup_NotDone = 2000,
        TS_BackSight_NotMeasured = 2001,
        TS_Target_NotSet = 2002,

        #endregion "Work In Progress" 2xxx errors

        #region "Optional Report Content" 3xxx errors

        //GNSS errors
        GNSS_Coordinate_NotSet = 3000,
        GNSS_Base_NotSet = 3001,
        GNSS_Rover_NotSet = 3002,
        #endregion "Optional Report Content" 3xxx errors

        /// <summary>
        /// -1 falls outside every numbered range, so it belongs to none of the 1xxx–3xxx groups.
        /// </summary>
        TOBEDEFINED = -1,
    }
}
