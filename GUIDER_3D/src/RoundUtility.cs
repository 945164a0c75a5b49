/*
 * Keeps the application-wide rounding and digit settings and wraps the RndUtil calls with them.
 * Methods named after a quantity (Distance, Angle, Height, Antilogarithm, MinimumAngle) use the
 * matching stored settings. The Numeric and Coordinate overloads without digit arguments use three
 * digits with FDFU. The CoordinateWithRegCalc overloads use CoordinateDigit and CoordinateRounding
 * instead.
 */
using Melvovex.Calc;
using System;

namespace ProjectSally
{
    /// <summary>
    /// Process-wide rounding settings and helpers. SetupMelvovex overwrites these properties from
    /// the job's saved calculation settings whenever a project is opened or cleared, so the
    /// defaults here apply only before that.
    /// </summary>
    public static class RoundUtility
    {
        /// <summary>
        /// Has no initializer, so it holds the enum's default value until it is assigned.
        /// AngleDigit, AngleSecond, HeightDigit and HeightRounding behave the same way.
        /// </summary>
        public static Calculation CoordinateCalculation { get; set; }

        public static Digit CoordinateDigit { get; set; } = Digit.D3;

        public static Rounding CoordinateRounding { get; set; } = Rounding.FDFU;

        public static Digit DistanceDigit { get; set; } = Digit.D3;

        public static Rounding DistanceRounding { get; set; } = Rounding.FDFU;

        public static Digit AntilogarithmDigit { get; set; } = Digit.FLOAT;

        public static Digit AngleDigit { get; set; }

        public static Second AngleSecond { get; set; }

        public static Rounding AngleRounding { get; set; } = Rounding.FDFU;

        public static Digit HeightDigit { get; set; }

        public static Rounding HeightRounding { get; set; }

        public static double Distance(double v)
        {
            return RndUtil.Distance(v, DistanceDigit, DistanceRounding);
        }

        /// <summary>
        /// Rounds first, then formats with GetFormat: with D3 the format is "F3", so 1.5 prints as
        /// "1.500".
        /// </summary>
        public static string DistanceString(double v) => Distance(v).ToString(GetFormat(DistanceDigit));

        public static double Antilogarithm(double v)
        {
            // Only the digit setting is taken from this class; the rounding is always FDFU.
            return RndUtil.Numeric(v, AntilogarithmDigit, Rounding.FDFU);
        }

        public static double Angle(double v)
        {
            return RndUtil.Angle(v, AngleDigit, AngleRounding);
        }

        /// <summary>
        /// Maps the angle digit to a DMS digit before rounding with AngleRounding: D1 gives D5, D2
        /// gives D6, and any other value gives D4.
        /// </summary>
        public static double AngleDMS(double v)
        {
            Digit digit = Digit.D4;
            switch (AngleDigit)
            {
                case Digit.D1: digit = Digit.D5; break;
                case Digit.D2: digit = Digit.D6; break;
            }
            return RndUtil.AngleDMS(v, digit, AngleRounding);
        }

        public static string AngleDMSString(double v)
        {
            Digit digit = Digit.D4;
            switch (AngleDigit)
            {
                case Digit.D1: digit = Digit.D5; break;
                case Digit.D2: digit = Digit.D6; break;
            }
            // When the formatted text ends in ".", every "." in it is removed, not only the last
            // one.
            var hms = AngUtil.RadToDmsHyphen(AngleDMS(v), digit);
            if (hms.EndsWith("."))
            {
                hms = hms.Replace(".", "");
            }
            return hms;
        }

        /// <summary>
        /// Rounds to the minimum angle step held in AngleSecond; the next overload takes the step
        /// explicitly.
        /// </summary>
        public static double MinimumAngle(double v)
        {
            return RndUtil.AngleSecond(v, AngleSecond);
        }

        public static double MinimumAngle(double v, Second second)
        {
            return RndUtil.AngleSecond(v, second);
        }

        public static double Height(double v)
        {
            return RndUtil.Numeric(v, HeightDigit, HeightRounding);
        }

        public static double Numeric(double v)
        {
            return RndUtil.Numeric(v, Digit.D3, Rounding.FDFU);
        }

        public static double Numeric(double v, Digit digit)
        {
            return RndUtil.Numeric(v, digit, Rounding.FDFU);
        }

        public static double Numeric(double v, Digit digit, Rounding roudning)
        {
            return RndUtil.Numeric(v, digit, roudning);
        }

        public static Xyz Coordinate(Xyz value)
        {
            return RndUtil.Coordinate(value, Digit.D3, Rounding.FDFU);
        }

        /// <summary>
        /// Unlike Coordinate, uses the saved coordinate digit and rounding rather than the fixed D3
        /// and FDFU.
        /// </summary>
        public static Xyz CoordinateWithRegCalc(Xyz value)
        {
            return RndUtil.Coordinate(value, CoordinateDigit, CoordinateRounding);
        }

        public static Xyz Coordinate(Xyz value, Digit digit, Rounding rounding)
        {
            return RndUtil.Coordinate(value, digit, rounding);
        }

        public static Xyz Coordinate(double x, double y)
        {
            return RndUtil.Coordinate(new Xyz(x, y), Digit.D3, Rounding.FDFU);
        }

        public static Xyz CoordinateWithRegCalc(double x, double y)
        {
            return RndUtil.Coordinate(new Xyz(x, y), CoordinateDigit, CoordinateRounding);
        }

        public static Xyz Coordinate(double x, double y, double z)
        {
            return RndUtil.Coordinate(new Xyz(x, y, z), Digit.D3, Rounding.FDFU);
        }

        public static Xyz CoordinateWithRegCalc(double x, double y, double z)
        {
            return RndUtil.Coordinate(new Xyz(x, y, z), CoordinateDigit, CoordinateRounding);
        }


        public static string GetCoordinateFormat()
        {
            return GetFormat(CoordinateDigit);
        }

        /// <summary>
        /// Only Digit.D0 to Digit.D9 are mapped. Any other digit, such as FLOAT, gives an empty
        /// format string, which ToString treats as the general format.
        /// </summary>
        public static string GetFormat(Digit digit)
        {
            switch (digit)
            {
                case Digit.D0: return "F0";
                case Digit.D1: return "F1";
                case Digit.D2: return "F2";
                case Digit.D3: return "F3";
                case Digit.D4: return "F4";
                case Digit.D5: return "F5";
                case Digit.D6: return "F6";
                case Digit.D7: return "F7";
                case Digit.D8: return "F8";
                case Digit.D9: return "F9";
                default: return "";
            }
        }
    }

}
