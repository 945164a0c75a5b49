using System;

namespace Brimeto.Geodetic.Math
{
    /// <summary>
    /// Class to compare doubles to some accuracy.
    /// </summary>
    public class DoubleComparer
    {
        #region enum SpecialNumberDectected
        /// <summary>
        /// Comparison result when doubles may hold special value like NAN or INFINITY
        /// </summary>
        private enum SpecialNumberDectected
        {
            Yes,
            No
        };
        #endregion
        #region SpecialNumberDetected
        private static SpecialNumberDectected CompareSpecialNumbers(double lhs, double rhs, bool specialNumbersAreEqual, out bool equals)
        {
            bool lhsIsSpecial = double.IsNaN(lhs) || double.IsNegativeInfinity(lhs) || double.IsPositiveInfinity(lhs);
            bool rhsIsSpecial = double.IsNaN(rhs) || double.IsNegativeInfinity(rhs) || double.IsPositiveInfinity(rhs);

            //None of the arguments containd special values. Return the regular equality comparison result
            if (!lhsIsSpecial && !rhsIsSpecial)
            {
                equals = false;
                return SpecialNumberDectected.No;
            }

            //If only one of the arguments is a special value return false because in all 
            // special cases the only possibility to be equal
            if (!lhsIsSpecial && rhsIsSpecial || lhsIsSpecial && !rhsIsSpecial)
            {
                equals = false;
                return SpecialNumberDectected.Yes;
            }

            //Both arguments are special numbers
            equals = false;
            // Each special value equals only the same kind; NaN against infinity stays false.
            if (double.IsNaN(lhs) && double.IsNaN(rhs))
                equals = specialNumbersAreEqual;
            if (double.IsNegativeInfinity(lhs) && double.IsNegativeInfinity(rhs))
                equals = specialNumbersAreEqual;
            if (double.IsPositiveInfinity(lhs) && double.IsPositiveInfinity(rhs))
                equals = specialNumbersAreEqual;
            return SpecialNumberDectected.Yes;
        }
        #endregion
        #region plus-minus precision

        /// <summary>
        /// Compare to doubles to a given precision.
        /// </summary>
        /// <param name="lhs">First value to compare.</param>
        /// <param name="rhs">Second value to compare.</param>
        /// <param name="prc">Allowed absolute difference; must not be negative.</param>
        /// <returns>Result of comparison of arguments to some given precision</returns>
        /// <remarks>Two NaN values, two negative infinities or two positive infinities are considered equal.
        /// A special value is never equal to a finite value.</remarks>
        public static bool Equals(double lhs, double rhs, Double prc)
        {
            // A negative tolerance could never be met, so it is rejected rather than silently
            // returning false.
            if (prc < 0)
                throw new ArgumentException();

            bool result;
            if (SpecialNumberDectected.Yes == CompareSpecialNumbers(lhs, rhs, true, out result))
                return result;

            //Take abs value for the inetrval check
            return System.Math.Abs(lhs - rhs) <= prc;
        }
        #endregion
        #region Mantissa exponent
        public enum SignificantDigits
        {
            _1 = 1,
            _2 = 2,
            _3 = 3,
            _4 = 4,
            _5 = 5,
            _6 = 6,
            _7 = 7,
            _8 = 8,
            _9 = 9,
            _10 = 10,
            _11 = 11,
            _12 = 12,
            _13 = 13,
            _14 = 14,
            _15 = 15
        };
        /// <summary>
        /// Transforms a double into its canonical form ((1 to 10) * 10 ^ exponent)
        /// </summary>
        /// <param name="_val">Value to transform</param>
        /// <param name="mantissa">Transformed value mantissa</param>
        /// <param name="exponent">Transformed value exponent</param>
        /// <remarks>For _val == 3.2405 
        /// mantissa == 3.2405
        /// exponent == 0
        /// 
        /// for _val == 1000.344
        /// mantissa == 1.000344
        /// exponent == 3
        /// 
        /// for _val == 0.09897
        /// mantissa == 9.897
        /// exponent = -2</remarks>
        public static void MantissaExponent(double _val, out double mantissa, out int exponent)
        {
            if (_val == 0)
            {
                // Zero has no logarithm, so it is given mantissa 0 and exponent 0; any nonzero
                // value then differs in its mantissa.
                mantissa = exponent = 0;
                return;
            }

            if (Double.IsNaN(_val))
            {
                mantissa = Double.NaN;
                // An exponent of Int32.MaxValue marks NaN; the comparison methods filter NaN first
                // and never reach this.
                exponent = Int32.MaxValue;
                return;
            }

            if (Double.IsNegativeInfinity(_val))
            {
                mantissa = Double.NegativeInfinity;
                exponent = 0;
                return;
            }

            if (Double.IsPositiveInfinity(_val))
            {
                mantissa = Double.PositiveInfinity;
                exponent = 0;
                return;
            }

            double aVal = System.Math.Abs(_val);
            double log = System.Math.Log10(aVal);
            exponent = (int)System.Math.Floor(log);
            // Floating rounding in Log10 can give a mantissa just below 1 or at 10 for exact
            // powers of ten.
            mantissa = aVal / System.Math.Pow(10, exponent);

            if (_val < 0)
                mantissa *=  -1;
        }

        /// <summary>
        /// Compares to doubles to some given significant digits precision
        /// </summary>
        /// <param name="lhs">First value to compare.</param>
        /// <param name="rhs">Second value to compare.</param>
        /// <param name="significantDigits">Number of significant digits that must agree.</param>
        /// <returns>Result of comparison of arguments to some given significant digits precision</returns>
        /// <remarks>Valid for positive finite and zero (+0.0 == -0.0) arguments. Returns false if one value is zero
        /// and the other is not. Returns false if one number is positive and the other is negative.</remarks>
        public static bool Equals(double lhs, double rhs, SignificantDigits significantDigits)
        {
            bool specialNumsRes;
            if (SpecialNumberDectected.Yes == CompareSpecialNumbers(lhs, rhs, true, out specialNumsRes))
                return specialNumsRes;

            double mLhs, mRhs;
            int exLhs, exRhs;
            MantissaExponent(rhs, out mRhs, out exRhs);
            MantissaExponent(lhs, out mLhs, out exLhs);

            // Zero equals only zero.
            if (mLhs == 0 || mRhs == 0)
                return mLhs == mRhs;

            // The mantissa with the smaller exponent is scaled down to the larger exponent, so the
            // precision applies relative to the larger value. For example, 6.0006E2 against
            // 3.00034E5 scales 6.0006 to 0.0060006.
            if (exLhs < exRhs)
            {
                // In this caseif we want to compare 3.00034E5 with 6.0006E2 for a given
                // precision of 9 significant digits results in false coz rhs exponent
                // is less then lhs exponent, but lhs value is way to big to be equal to rhs
                mLhs *= System.Math.Pow(10, exLhs - exRhs);
            }
            else
            {
                mRhs *= System.Math.Pow(10, exRhs - exLhs);
            }

            // For n digits the allowed mantissa difference is 10^-(n-1): 3 digits gives 0.01.
            double precision = System.Math.Pow(10, -((int)significantDigits - 1));
            // Opposite signs give a mantissa difference of at least 2 and so never match.
            return Equals(mLhs, mRhs, precision);
        }

        /// <summary>
        /// Compares to doubles to some given significant digits precision. This method will return true of numbers
        /// have same order of magnitude.
        /// </summary>
        /// <param name="lhs">First value to compare.</param>
        /// <param name="rhs">Second value to compare.</param>
        /// <param name="significantDigits">Number of significant digits that must agree.</param>
        /// <param name="smallNumberPrecision">Absolute difference below which the values are considered equal.</param>
        /// <returns>Result of comparison of arguments to some given significant digits precision</returns>
        /// <remarks>Valid for positive finite and zero (+0.0 == -0.0) arguments. Returns false if one value is zero
        /// and the other is not. Returns false if one number is positive and the other is negative.</remarks>
        public static bool Equals(double lhs, double rhs, SignificantDigits significantDigits, double smallNumberPrecision)
        {
            bool specialNumsRes;
            if (SpecialNumberDectected.Yes == CompareSpecialNumbers(lhs, rhs, true, out specialNumsRes))
                return specialNumsRes;

            double mLhs, mRhs;
            int exLhs, exRhs;
            MantissaExponent(rhs, out mRhs, out exRhs);
            MantissaExponent(lhs, out mLhs, out exLhs);

            if (exLhs < exRhs)
            {
                // In this caseif we want to compare 3.00034E5 with 6.0006E2 for a given
                // precision of 9 significant digits results in false coz rhs exponent
                // is less then lhs exponent, but lhs value is way to big to be equal to rhs
                mLhs *= System.Math.Pow(10, exLhs - exRhs);
            }
            else
            {
                mRhs *= System.Math.Pow(10, exRhs - exLhs);
            }

            double precision = System.Math.Pow(10, -((int)significantDigits - 1));
            // The absolute fallback lets tiny values near zero match even when their exponents
            // differ widely.
            return System.Math.Abs(mLhs - mRhs) <= precision || System.Math.Abs(lhs - rhs) <= smallNumberPrecision;
        }
        #endregion
    }
}
