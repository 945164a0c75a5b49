using System;

namespace Melvovex.TotalStation.Calc.Resection
{
    /// <summary>
    /// DoubleComparer class provides support for comparing double-precision floating-point numbers.
    /// </summary>
    /// <remarks>
    /// Denormalized values are not supported.
    /// Comparing double-precision floating-point numbers can be notoriously difficult. You don't want to check for simple equality - this could result in false negatives. You also may want to support constants that can be compared against numbers that have not been calculated exactly. None of these things are intuitively handled by the double class.<br />
    /// In reality, floating-point math is missing its edge precision because:
    /// <list type="number">
    /// <item><description>It is mathematically impossible to represent an infinite number of values in a finite amount of memory.</description></item>
    /// <item><description>In fact, a double only has 15 digits of precision. Any values beyond 15 leading digits after the decimal are useless because the precision is incorrect because there are not enough bits to store the full value presented.</description></item>
    /// </list>
    /// The support provided by <see cref="DoubleComparer"/> helps to avoid such difficulties.<br />
    /// Usage is as following.
    /// <list type="bullet">
    /// <item>
    /// <description>
    /// You can use one of static <see cref="Equals"/> methods accepting what precision type to use for the comparison or do it manually. For example:<br />
    /// <code>
    /// double r1 = 4.848132716049382E-08;
    /// double r2 = 3.385254000000003E-08 + 1.4628787160493808E-08;
    /// double eps = 4.848132716049382E-10;
    /// bool bPrecEquals = DoubleComparer.Equals(r1, r2, eps);
    /// Or
    /// bPrecEquals = DoubleComparer.Equals(r1, r2, DoubleComparer.Precision.LatLong);
    /// Prints: r1 = 4.848132716049382E-08, r2 = 3.385254000000003E-08 + 1.4628787160493808E-08, eps = 4.848132716049382E-10
    /// Are equals? r1 and r2 : True
    /// r1 = 4.848132716049382E-08, r2 = 4.8481327160493808E-08 (r2 has been additionally truncated)
    /// Are equals? r1 and r2 : False
    /// </code>
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// You can use one of overloaded <see cref="Equals"/> methods accepting number of significant digits. In this case you have to use <see cref="DoubleComparer.Equals(double, double)"/> method for comparison precision set to <c>DoubleComparer.Precision.LatLong</c>. For example:<br />
    /// <code>
    /// r1 = 4.848132716049382E-15;
    /// r2 = 4.8481327160493808E-15;
    /// bEquals15 = DoubleComparer.Equals(r1, r2, DoubleComparer.SignificantDigits._15);
    /// bRealEquals = DoubleComparer.Equals(r1, r2);
    /// Prints: r1 = 4.848132716049382E-15, r2 = 4.8481327160493808E-15
    /// Equals 15 significant digits? r1 and r2 : True
    /// Real equals? r1 and r2 : False
    /// r1 = 4.8481327160493814E-42, r2 = 4.8481327160493808E-42
    /// Equals 15 significant digits? r1 and r2 : True
    /// Real equals? r1 and r2 : False
    /// </code>
    /// </description>
    /// </item>
    /// </list>
    /// </remarks>
    public class DoubleComparer
    {
        /// <summary>
        /// Precision as defined in ECW 3.0 specification.
        /// </summary>
        public enum Precision
        {
            /// <summary>
            /// Latitude longitude.
            /// </summary>
            LatLong = 0,
            /// <summary>
            /// Rotation.
            /// </summary>
            Rotation,
            /// <summary>
            /// Distance.
            /// </summary>
            Distance,
            /// <summary>
            /// Datum to datum XYZ transformation scale value.
            /// </summary>
            DatumScale,
            /// <summary>
            /// Scale factor.
            /// </summary>
            Scale,
            /// <summary>
            /// Latitude longitude.<br />
            /// This precision complies to MrSID Projections and Datum REference document.
            /// </summary>
            LatLong7
        };

        /// <summary>
        /// Significant digits.
        /// </summary>
        public enum SignificantDigits
        {
            /// <summary>
            /// 1 significant digit.
            /// </summary>
            _1 = 1,
            /// <summary>
            /// 2 significant digits.
            /// </summary>
            _2,
            /// <summary>
            /// 3 significant digits.
            /// </summary>
            _3,
            /// <summary>
            /// 4 significant digits.
            /// </summary>
            _4,
            /// <summary>
            /// 5 significant digits.
            /// </summary>
            _5,
            /// <summary>
            /// 6 significant digits.
            /// </summary>
            _6,
            /// <summary>
            /// 7 significant digits.
            /// </summary>
            _7,
            /// <summary>
            /// 8 significant digits.
            /// </summary>
            _8,
            /// <summary>
            /// 9 significant digits.
            /// </summary>
            _9,
            /// <summary>
            /// 10 significant digits.
            /// </summary>
            _10,
            /// <summary>
            /// 11 significant digits.
            /// </summary>
            _11,
            /// <summary>
            /// 12 significant digits.
            /// </summary>
            _12,
            /// <summary>
            /// 13 significant digits.
            /// </summary>
            _13,
            /// <summary>
            /// 14 significant digits.
            /// </summary>
            _14,
            /// <summary>
            /// 15 significant digits.
            /// </summary>
            _15,
        };

        /// <summary>
        /// Yes means the out value from CompareSpecialNumbers is the final answer and no numeric
        /// comparison follows.
        /// </summary>
        private enum SpecialNumberDectected
        {
            Yes = 0,
            No
        };

        // precision values for LatLong is: 4.848132716049382E-10,
        // LatLong7 is: 4.848132716049382E-13
        static double[] m_Precision = { 4.8481327160493820E-10, 4.8481327160493815E-08, 1E-5, 1E-9, 1E-6, 4.8481327160493820E-13 };

        // 특수 상수이면서 isEqual == true이면 equals를 isEqual값으로 리턴, 그렇지 않으면 SpecialNumberDectected값 리턴
        private static SpecialNumberDectected CompareSpecialNumbers(double lhs, double rhs, bool specialNumbersAreEqual, out bool equals)
        {
            // NaN and both infinities count as special. Every finite value, zero included, does
            // not.
            bool bLhsSpecialNumberDetected = (double.IsNaN(lhs) || double.IsNegativeInfinity(lhs) || double.IsPositiveInfinity(lhs));
            bool bRhsSpecialNumberDetected = (double.IsNaN(rhs) || double.IsNegativeInfinity(rhs) || double.IsPositiveInfinity(rhs));

            if (!bLhsSpecialNumberDetected && !bRhsSpecialNumberDetected)
            {
                // The false here carries no meaning. Callers go on to the numeric test when No is
                // returned.
                equals = false;
                return SpecialNumberDectected.No;
            }
            else if (!bLhsSpecialNumberDetected & bRhsSpecialNumberDetected || bLhsSpecialNumberDetected && !bRhsSpecialNumberDetected)
            {
                // When exactly one side is special, the two are never equal, whatever the flag
                // says.
                equals = false;
                return SpecialNumberDectected.Yes;
            }
            else
            {
                // Both sides special: they are equal only when they are the same kind and the flag
                // is true. NaN against +∞, or −∞ against +∞, stays false.
                equals = false;
                // At list one of numbers is a special
                if (double.IsNaN(lhs) && double.IsNaN(rhs))
                    equals = specialNumbersAreEqual;
                if (double.IsNegativeInfinity(lhs) && double.IsNegativeInfinity(rhs))
                    equals = specialNumbersAreEqual;
                if (double.IsPositiveInfinity(lhs) && double.IsPositiveInfinity(rhs))
                    equals = specialNumbersAreEqual;
            }

            return SpecialNumberDectected.Yes;
        }

        /// <summary>
        /// Compares 2 double-precision floating-point numbers for precise or imprecise equality.
        /// </summary>
        /// <param name="lhs">Left hand side double-precision floating-point number.</param>
        /// <param name="rhs">Right hand side double-precision floating-point number.</param>
        /// <param name="d">Precision, at which 2 floating point numbers are considered equal.</param>
        /// <returns>True, if both double-precision floating-point numbers are imprecisely equal within precision, false otherwise.</returns>
        /// <remarks>Imprecise equality means that not all bits of both lhs and rhs are compared. 
        /// As a precision value used One of <see cref="DoubleComparer.Precision"/> values. As a result 2 floating point numbers with different 
        /// values can be considered equal.</remarks>
        public static bool Equals(double lhs, double rhs)
        {
            // Zero precision means exact equality for finite values. Unlike ==, NaN equals NaN
            // here, and matching infinities are equal.
            return DoubleComparer.Equals(lhs, rhs, 0.0);
        }


        /// <summary>
        /// Compares 2 double-precision floating-point numbers for precise or imprecise equality.
        /// </summary>
        /// <param name="lhs">Left hand side double-precision floating-point number.</param>
        /// <param name="rhs">Right hand side double-precision floating-point number.</param>
        /// <param name="prc">Precision, at which 2 floating point numbers are considered equal.</param>
        /// <returns>True, if both double-precision floating-point numbers are imprecisely equal within precision, false otherwise.</returns>
        /// <remarks>Imprecise equality means that not all bits of both lhs and rhs are compared. 
        /// Two numbers are considered equal if the absolute value of their difference is equal (or less) than precision.
        /// As a result 2 floating point numbers with different values can be considered equal.</remarks>
        /// <exception cref="ArgumentException">Precision is negative.</exception>
        public static bool Equals(double lhs, double rhs, double prc)
        {
            // A negative precision would make every finite pair unequal, so it is rejected.
            if (prc < 0) throw new ArgumentException();

            bool bEquals;
            if (CompareSpecialNumbers(lhs, rhs, true, out bEquals) == SpecialNumberDectected.Yes)
                return bEquals;

            // The test is inclusive: a difference exactly equal to prc counts as equal.
            return System.Math.Abs(lhs - rhs) <= prc;
        }

        /// <summary>
        /// Compares 2 double-precision floating-point numbers for imprecise equality.
        /// </summary>
        /// <param name="lhs">Left hand side double-precision floating-point number.</param>
        /// <param name="rhs">Right hand side double-precision floating-point number.</param>
        /// <param name="prc">Precision, at which 2 floating point numbers are considered equal.</param>
        /// <returns>True, if both double-precision floating-point numbers are imprecisely equal within precision, false otherwise.</returns>
        /// <remarks>Imprecise equality means that not all bits of both lhs and rhs are compared. One of <see cref="DoubleComparer.Precision"/> values 
        /// is used as a precisions. Two numbers are considered equal if the absolute value of their difference is equal (or less) than precision.
        /// As a result 2 floating point numbers with different values can be considered equal.</remarks>
        /// <exception cref="ArgumentException">Precision is negative.</exception>
        public static bool Equals(double lhs, double rhs, DoubleComparer.Precision prc)
        {
            // The tolerance comes from m_Precision, indexed by the enum value. For example,
            // LatLong gives 4.848E-10.
            return DoubleComparer.Equals(lhs, rhs, GetPrecision(prc));
        }

        /// <summary>
        /// Compares 2 double-precision floating-point numbers for imprecise equality.
        /// </summary>
        /// <param name="num1">First double-precision floating-point number.</param>
        /// <param name="num2">Second double-precision floating-point number.</param>
        /// <param name="prec">Precision at which 2 floating point numbers are considered equal.</param>
        /// <returns>True, if both double-precision floating-point numbers are imprecisely equal within precision, false otherwise.</returns>
        /// <remarks>Precision is determined as the difference between two double.</remarks>
        public static bool Equals(double num1, double num2, int prec)
        {
            // NaN pairs are treated as equal by default.
            return DoubleComparer.Equals(num1, num2, prec, true);
        }

        /// <summary>
        /// Compares 2 double-precision floating-point numbers for imprecise equality.
        /// </summary>
        /// <param name="num1">First double-precision floating-point number.</param>
        /// <param name="num2">Second double-precision floating-point number.</param>
        /// <param name="prec">Precision at which 2 floating point numbers are considered equal.</param>
        /// <param name="bNaNareEquals">Indicator returning value of NaN == NaN operation.</param>
        /// <returns>True, if both double-precision floating-point numbers are imprecisely equal within precision, false otherwise.</returns>
        /// <remarks>Precision is determined as the difference between two double.</remarks>
        public static bool Equals(double num1, double num2, int prec, bool bNaNareEquals)
        {
            bool bEquals;
            if (CompareSpecialNumbers(num1, num2, bNaNareEquals, out bEquals) == SpecialNumberDectected.Yes)
                return bEquals;
            // prec counts decimal places. The difference is scaled by 10^prec, rounded to one
            // decimal, and must stay below 1. With prec 3, 1.2340 and 1.2349 give 0.9, which is
            // equal. 1.2340 and 1.2350 give 1.0, which is not. Because of the rounding, a scaled
            // 0.96 also fails.
            if (System.Math.Round(System.Math.Abs(num1 - num2) * System.Math.Pow(10.0, prec), 1) >= 1.0)
                return false;
            return true;
        }

        /// <summary>
        /// Gets the mantissa and exponent of double-precision floating-point number. 
        /// </summary>
        /// <param name="_val">A double-precision floating-point number.</param>
        /// <param name="mantissa">Mantissa of <paramref name="_val"/> <c>double</c> number.</param>
        /// <param name="exponent">Exponent of <paramref name="_val"/> <c>double</c> number.</param>
        public static void MantissaExponent(double _val, out double mantissa, out int exponent)
        {
            if (_val == 0)
            {
                // Zero has no logarithm, so both the mantissa and the exponent are 0.
                mantissa = exponent = 0;
                return;
            }

            if (Double.IsNaN(_val))
            {
                mantissa = Double.NaN;
                // An exponent of Int32.MaxValue marks NaN. Both infinities keep an exponent of 0.
                exponent = Int32.MaxValue;
                return;
            }
            else if (Double.IsNegativeInfinity(_val))
            {
                mantissa = Double.NegativeInfinity;
                exponent = 0;
                return;
            }
            else if (Double.IsPositiveInfinity(_val))
            {
                mantissa = Double.PositiveInfinity;
                exponent = 0;
                return;
            }

            double num = System.Math.Abs(_val);
            double lg = System.Math.Log10(num);
            // The floor of log10 puts the mantissa's magnitude in [1, 10). For example, 0.0042 has
            // a log of −2.38, an exponent of −3 and a mantissa of 4.2.
            exponent = (int)System.Math.Floor(lg);
            mantissa = num / System.Math.Pow(10.0, exponent);
            // Only the mantissa carries the sign. The exponent depends on magnitude alone.
            if (_val < 0)
                mantissa *= -1.0;
        }

        /// <summary>
        /// Compares 2 double-precision floating-point numbers for imprecise equality.
        /// </summary>
        /// <param name="lhs">Left hand side double-precision floating-point number.</param>
        /// <param name="rhs">Right hand side double-precision floating-point number.</param>
        /// <param name="significantDigits">Significant digits.</param>
        /// <returns>True, if both double-precision floating-point numbers are imprecisely equal within precision, false otherwise.</returns>
        /// <remarks>Imprecise equality means that not all bits of both lhs and rhs are compared. One of <see cref="DoubleComparer.Precision"/> values 
        /// is used as a precisions. Two numbers are considered equal if the absolute value of their difference is equal (or less) than precision.
        /// As a result 2 doubleing point numbers with different values can be considered equal.</remarks>
        /// <remarks>For the background of this comparison see later.</remarks>
        public static bool Equals(double lhs, double rhs, DoubleComparer.SignificantDigits significantDigits)
        {
            bool bEquals;
            // Specials are settled first because MantissaExponent returns sentinel exponents for
            // them, which would distort the scaling below.
            if (CompareSpecialNumbers(lhs, rhs, true, out bEquals) == SpecialNumberDectected.Yes)
                return bEquals;

            double rhsMantissa, lhsMantissa;
            int rhsExponent, lhsExponent;
            DoubleComparer.MantissaExponent(rhs, out rhsMantissa, out rhsExponent);
            DoubleComparer.MantissaExponent(lhs, out lhsMantissa, out lhsExponent);

            // Zero equals only zero.
            if (lhsMantissa == 0 || rhsMantissa == 0)
                return lhsMantissa == rhsMantissa;

            // The mantissa with the smaller exponent is scaled down so both share the larger
            // exponent. For example, 1.23E5 and 9.9E4 compare 1.23 with 0.99.
            if (lhsExponent < rhsExponent)
                lhsMantissa *= System.Math.Pow(10.0, lhsExponent - rhsExponent);
            else
                rhsMantissa *= System.Math.Pow(10.0, rhsExponent - lhsExponent);

            // The tolerance is in mantissa units, so it is relative to the larger magnitude. 15
            // digits give 1E-14 and 3 digits give 0.01.
            double d = System.Math.Pow(10.0, -((int)significantDigits - 1));

            // Both mantissas are finite here, so this reduces to the inclusive absolute-difference
            // test.
            return DoubleComparer.Equals(lhsMantissa, rhsMantissa, d);
        }

        /// <summary>
        /// Compares 2 double-precision floating-point numbers for imprecise equality.
        /// </summary>
        /// <param name="lhs">Left hand side double-precision floating-point number.</param>
        /// <param name="rhs">Right hand side double-precision floating-point number.</param>
        /// <param name="significantDigits">Significant digits.</param>
        /// <param name="smallNumberPrecision">Small number precision.</param>
        /// <returns>True, if both double-precision floating-point numbers are imprecisely equal within precision, false otherwise.</returns>
        /// <remarks>Imprecise equality means that not all bits of both lhs and rhs are compared. One of <see cref="DoubleComparer.Precision"/> values 
        /// is used as a precisions. When lhs and rhs are considered not equal by precision, only small numbers are tested for equality.
        /// Two numbers are considered equal if the absolute value of their difference is equal (or less) than precision or if they are considered equal 
        /// by small number precision.
        /// As a result 2 doubleing point numbers with different values can be considered equal.</remarks>
        /// <remarks>For the background of this comparison see later.</remarks>
        public static bool Equals(double lhs, double rhs, DoubleComparer.SignificantDigits significantDigits, double smallNumberPrecision)
        {
            bool bEquals;
            if (CompareSpecialNumbers(lhs, rhs, true, out bEquals) == SpecialNumberDectected.Yes)
                return bEquals;

            double rhsMantissa, lhsMantissa;
            int rhsExponent, lhsExponent;
            DoubleComparer.MantissaExponent(rhs, out rhsMantissa, out rhsExponent);
            DoubleComparer.MantissaExponent(lhs, out lhsMantissa, out lhsExponent);

            if (lhsExponent < rhsExponent)
                lhsMantissa *= System.Math.Pow(10.0, lhsExponent - rhsExponent);
            else
                rhsMantissa *= System.Math.Pow(10.0, rhsExponent - lhsExponent);

            // This is the same relative tolerance as in the three-argument overload.
            double p = System.Math.Pow(10.0, -((int)significantDigits - 1));

            // The second test also accepts values near zero, whose mantissas can differ widely.
            // For example, 1E-12 and −1E-12 differ by 2E-12 in raw terms but by 2 in mantissa
            // units.
            return (System.Math.Abs(lhsMantissa - rhsMantissa) <= p || System.Math.Abs(lhs - rhs) <= smallNumberPrecision);
        }

        private static double GetPrecision(DoubleComparer.Precision prc)
        {
            // The index is the enum value, so the order of m_Precision must match the declaration
            // order of Precision. A value outside the six entries throws IndexOutOfRangeException.
            return m_Precision[(int)prc];
        }
    };
}
