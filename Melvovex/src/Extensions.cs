using System;

namespace Melvovex {
    /// <summary>
    /// Extension methods on the numeric types the calculations pass around. A double is unset
    /// when it holds Constant.Empty (1e-37) or NaN.
    /// </summary>
    public static class Extensions {
        /// <summary>
        /// Number of 1/16 arcsecond units in a full turn (360 × 3600 × 16).
        /// </summary>
        private const long Deg16FullTurn = 20736000L;

        /// <summary>
        /// True for a usable value: not NaN, not infinite and not the Empty marker.
        /// </summary>
        public static bool IsValid(this double value) {
            if (double.IsNaN(value) || double.IsInfinity(value)) {
                return false;
            }
            return !value.IsEmpty();
        }

        /// <summary>
        /// True for NaN and for the Empty marker 1e-37 (within a machine epsilon, as stored
        /// values round-trip through text). Zero and negative values are not empty.
        /// </summary>
        public static bool IsEmpty(this double value) {
            if (double.IsNaN(value)) {
                return true;
            }
            if (value <= 0) {
                return false;
            }
            return Math.Abs(value - Constant.Empty) <= 2.220446049250313e-16 * Math.Max(1, Math.Max(Math.Abs(value), Math.Abs(Constant.Empty)));
        }

        /// <summary>
        /// Angle in radians brought into [0, 2π); 2π itself becomes 0.
        /// </summary>
        public static double WholeCircle(this double angle) {
            if (double.IsNaN(angle) || double.IsInfinity(angle)) {
                return angle;
            }
            var result = angle % (2 * Math.PI);
            if (result < 0) {
                result += 2 * Math.PI;
            }
            if (result >= 2 * Math.PI) {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Angle brought into [0, 2π] as AngUtil.Normalize does.
        /// </summary>
        public static double Normalize(this double angle) {
            return Melvovex.Calc.AngUtil.Normalize(angle);
        }

        /// <summary>
        /// Radians to whole 1/16 arcsecond units, rounded to the nearest unit (π gives 10368000).
        /// </summary>
        public static long RadToDeg16(this double rad) {
            return (long)Math.Round(rad * Deg16FullTurn / (2 * Math.PI));
        }

        /// <summary>
        /// 1/16 arcsecond units to radians (5184000 gives π/2).
        /// </summary>
        public static double Deg16ToRad(this long deg16) {
            return deg16 * (2 * Math.PI) / Deg16FullTurn;
        }
    }
}
