/*
 * Holds shared constants: a number format string, WGS84 ellipsoid values in metres, and half pi in
 * radians.
 */
namespace Brimeto.Jxl.Common
{
    public static class Constants
    {
        #region Member Variables

        /// <summary>
        /// Prints up to 14 decimals and drops trailing zeros, so 2.50 becomes "2.5".
        /// </summary>
        public const string DoubleFormatSpecifier = "0.##############";

        #region Geodetic constants

        public const double WGS84EarthRadius = 6378137.0;
        public const double WGS84Flattening = 0.0033528106647474;
        public const double HalfPi = System.Math.PI / 2.0;

        #endregion Geodetic constants

        #endregion Member Variables
    }
}
