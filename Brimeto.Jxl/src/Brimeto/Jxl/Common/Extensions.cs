/*
 * Extension methods that turn values into the forms the JXLSchema objects expect. Booleans become
 * the schema boolean enum, and doubles become invariant-culture strings, with NaN written as an
 * empty string. Radians convert to degrees and back, and int record Ids become byte arrays or
 * fixed-width hex.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using JXLSchema;
using Brimeto.Jxl.Types;

namespace Brimeto.Jxl.Common
{
    #region Bool Extensions


    internal static class BooleanExtensions
    {
        #region ToSchemaType

        public static booleanType ToSchemaType(this bool value)
        {
            if (value == false) return booleanType.@false;
            return booleanType.@true;
        }

        #endregion
    }


    #endregion


    #region Double Extensions


    internal static class DoubleExtensions
    {
        #region Azimuth

        /// <summary>
        /// Converts radians to degrees, so π/2 gives 90. Records call this before ToSchemaString
        /// for any angle they hold in radians.
        /// </summary>
        public static double ToDegree(this double value)
        {
            return value * 180.0 / Math.PI;
        }

        public static double ToRadians(this double value)
        {
            return value / 180.0 * Math.PI;
        }

        #endregion


        #region ToSchemaString

        public static string ToSchemaString(this double value)
        {
            return double.IsNaN(value)
                ? string.Empty
                : value.ToString(Constants.DoubleFormatSpecifier, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Keeps at most one decimal and drops a trailing zero: 2.0 gives "2" and 1.54 gives "1.5".
        /// </summary>
        public static string ToHourString(this double value)
        {
            return double.IsNaN(value)
                ? string.Empty
                : value.ToString("0.#", CultureInfo.InvariantCulture);
        }

        #endregion
    }


    #endregion


    #region Int Extensions


    internal static class IntExtensions
    {
        #region Id

        /// <summary>
        /// Reversing BitConverter's output puts the most significant byte first on little-endian
        /// hosts, so 1 becomes {0,0,0,1}.
        /// </summary>
        public static byte[] ToBytes(this int value)
        {
            var result = BitConverter.GetBytes(value);
            Array.Reverse(result);
            return result;
        }

        #endregion

        #region CustomString

        /// <summary>
        /// Always gives eight uppercase hex digits: 255 gives 000000FF and -1 gives FFFFFFFF.
        /// </summary>
        public static string ToByteString(this int value)
        {
            return string.Format("{0:X8}", value);
        }

        #endregion
    }


    #endregion
}
