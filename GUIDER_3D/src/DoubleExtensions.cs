/*
 * Holds small numeric helpers: angle conversion, planar distances that ignore Z, building a
 * Matrix3D from an array, and tolerance checks of a double against two marker values.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media.Media3D;

namespace ProjectSally
{
    /// <summary>
    /// double型の拡張メソッドクラス
    /// </summary>
    internal static class DoubleExtensions
    {
        public static double ToDegrees(this double value)
        {
            // Example: Math.PI.ToDegrees() gives 180.
            return value * 180 / Math.PI;
        }

        public static double ToRadians(this double value)
        {
            return value / 180 * Math.PI;
        }

        /// <summary>
        /// 起点のPoint3Dとの2次元距離の二乗の算出
        /// </summary>
        /// <param name="p1">現在地</param>
        /// <param name="other">対象地</param>
        /// <returns>2次元距離の二乗</returns>
        public static double DistanceToSquared2D(this Point3D p1, Point3D other)
        {
            // Only X and Y count, so for (0,0,5) and (3,4,-2) the result is 25 whatever the Z
            // values are.
            return ((p1.X - other.X) * (p1.X - other.X)) + ((p1.Y - other.Y) * (p1.Y - other.Y));
        }

        /// <summary>
        /// 起点のPoint3Dとの2次元距離の算出
        /// </summary>
        /// <param name="p1">起点</param>
        /// <param name="other">終点</param>
        /// <returns>2次元距離</returns>
        public static double DistanceTo2D(this Point3D p1, Point3D other)
        {
            return Math.Sqrt(p1.DistanceToSquared2D(other));
        }

        /// <summary>
        /// 起点のPointとの2次元距離の二乗の算出
        /// </summary>
        /// <param name="p1">起点</param>
        /// <param name="p2">終点</param>
        /// <returns>2次元距離の二乗</returns>
        public static double DistanceToSquared(this Point p1, Point p2)
        {
            return ((p1.X - p2.X) * (p1.X - p2.X)) + ((p1.Y - p2.Y) * (p1.Y - p2.Y));
        }

        public static Matrix3D ToMatrix3D(this double[] values)
        {
            // The 16 values are read row by row in the Matrix3D constructor order, so values[12]
            // to values[14] become OffsetX, OffsetY and OffsetZ. An array shorter than 16 throws
            // IndexOutOfRangeException.
            return new Matrix3D(
                values[0], values[1], values[2], values[3],
                values[4], values[5], values[6], values[7],
                values[8], values[9], values[10], values[11],
                values[12], values[13], values[14], values[15]);
        }

        public static bool IsEmpty(this double value)
        {
            if (double.IsNaN(value))
            {
                return true;
            }
            if (value <= 0)
            {
                return false;
            }
            // This is a relative comparison with Melvovex.Constant.Empty, where the allowed gap is
            // double epsilon times the larger of 1 and both magnitudes. NaN counts as empty, and
            // non-positive values never do.
            return Math.Abs(value - Melvovex.Constant.Empty) <= 2.220446049250313e-16 * Math.Max(1, Math.Max(Math.Abs(value), Math.Abs(Melvovex.Constant.Empty)));
        }

        public static bool IsDeleted(this double value)
        {
            if (value >= 0)
            {
                return false;
            }
            // The test runs against -1e-37, and since both magnitudes are below 1 the tolerance is
            // a flat 2.22e-16. For example, -1e-20 also counts as deleted, while any value at or
            // above zero does not.
            return Math.Abs(value - -1e-37) <= 2.220446049250313e-16 * Math.Max(1, Math.Max(Math.Abs(value), Math.Abs(-1e-37)));
        }
    }
}
