/*
 * Holds one row of an accuracy-check table together with its raw measurement record. Missing
 * numbers are NaN and display as "---". The three Kakusa/Baikakusa pairs are passed through
 * AngUtil.RadToSec, rounded down to whole units and clamped to ±999, then joined as "a/b" strings.
 * IsVaild picks the status mark shown in Indexstr. AccuracyCheckData only stores the direction
 * angles, vertical angles and two-element SD arrays, and every one of them starts as NaN.
 */
using Melvovex.Calc;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;

using AngUtil = Melvovex.Calc.AngUtil;
using DbTableBase = Melvovex.Database.DbTableBase;

namespace ProjectSally.ViewModel
{
    public class AccuracyCheckViewModel : BaseViewModel
    {
        /// <summary>
        /// Maps IsVaild to a mark. -1 gives a full-width blank for BackSight or BackSightReMeasure
        /// points and "?" for any other point type. 0 gives "○" and 1 gives "×". Any other value
        /// falls through to the empty string.
        /// </summary>
        public string Indexstr
        {
            get
            {
                string ret = string.Empty;
                switch (IsVaild)
                {
                    case -1:
                        if(PointType == TsuikaiPointType.BackSight
                            || PointType == TsuikaiPointType.BackSightReMeasure)
                            ret = "　";
                        else
                            ret = "?";
                        break;
                    case 0:
                        ret = "○";
                        break;
                    case 1:
                        ret = "×";
                        break;
                    default:
                        break;
                }

                return ret;
            }
        }
        /// <summary>
        /// -1 is the default and means not yet judged. Only -1, 0 and 1 produce a mark in Indexstr.
        /// </summary>
        public int IsVaild
        {
            get;
            set;
        } = -1;

        public int No
        { get; set; } = 0;

        public string Name
        { get; set; } = string.Empty;

        public TsuikaiPointType PointType
        { get; set; } = TsuikaiPointType.BackSight;

        public int Order
        { get; set; } = 0;

        public TsuikaiType DataType { get; set; } = TsuikaiType.None;

        /// <summary>
        /// Prints the raw double with default formatting. It is not converted or clamped like the
        /// Tsuikai strings.
        /// </summary>
        public string StrDiffMeasure => double.IsNaN(DiffMeasure) ? "---" : DiffMeasure.ToString();

        /// <summary>
        /// NaN means no value yet, which StrDiffMeasure shows as "---".
        /// </summary>
        private double _diffMeasure = double.NaN;
        public double DiffMeasure
        {
            get
            {
                return _diffMeasure;
            }
            set
            {
                Set(ref _diffMeasure, value);
            }
        }

        public string StrDiifDoubleAngle => double.IsNaN(DiifDoubleAngle) ? "---" : DiifDoubleAngle.ToString();

        private double _diifDoubleAngle = double.NaN;
        public double DiifDoubleAngle
        {
            get
            {
                return _diifDoubleAngle;
            }
            set
            {
                Set(ref _diifDoubleAngle, value);
            }
        }

        public string StrDiffDistance => double.IsNaN(DiffDistance) ? "---" : DiffDistance.ToString();

        private double _diffDistance = double.NaN;
        public double DiffDistance
        {
            get
            {
                return _diffDistance;
            }
            set
            {
                Set(ref _diffDistance, value);
            }
        }

        public string SetDiff
        {
            get { return _setDiff; }
            set { Set(ref _setDiff, value); }
        }

        /// <summary>
        /// The initial placeholder matches the "a/b" shape of the Tsuikai strings.
        /// </summary>
        private string _setDiff = "---/---";

        public string SetbetweenDiff
        {
            get { return _setbetweenDiff; }
            set { Set(ref _setbetweenDiff, value); }
        }

        private string _setbetweenDiff = "---";

        public string Const
        {
            get { return _const; }
            set { Set(ref _const, value); }
        }

        private string _const = "------";

        /// <summary>
        /// Stays NaN until assigned. NaN means the value is absent, and the matching Tsuikai string
        /// then shows "---" in its place.
        /// </summary>
        public double Kakusa1
        { get; set; } = double.NaN;

        public double Baikakusa1
        { get; set; } = double.NaN;

        public double Kakusa2
        { get; set; } = double.NaN;

        public double Baikakusa2
        { get; set; } = double.NaN;

        public double Kakusa3
        { get; set; } = double.NaN;

        public double Baikakusa3
        { get; set; } = double.NaN;

        /// <summary>
        /// Unlike Tsuikai2 and Tsuikai3, the second half depends on Baikakusa2 as well. If
        /// Baikakusa1 is set but Baikakusa2 is NaN, the result is "x/---".
        /// </summary>
        public string Tsuikai1
        {
            get
            {
                string val1 = !double.IsNaN(Kakusa1) ? GetLimitValue(Kakusa1).ToString() : "---";
                string val2 = "---";
                if (!double.IsNaN(Baikakusa2))
                {
                    val2 = !double.IsNaN(Baikakusa1) ? GetLimitValue(Baikakusa1).ToString() : val2;
                }

                return $"{val1}/{val2}";
            }
        }
        public string Tsuikai2
        {
            get
            {
                string val1 = !double.IsNaN(Kakusa2) ? GetLimitValue(Kakusa2).ToString() : "---";
                string val2 = !double.IsNaN(Baikakusa2) ? GetLimitValue(Baikakusa2).ToString() : "---";

                return $"{val1}/{val2}";
            }
        }
        public string Tsuikai3
        {
            get
            {
                string val1 = !double.IsNaN(Kakusa3) ? GetLimitValue(Kakusa3).ToString() : "---";
                string val2 = !double.IsNaN(Baikakusa3) ? GetLimitValue(Baikakusa3).ToString() : "---";

                return $"{val1}/{val2}";
            }
        }

        /// <summary>
        /// Returns 0 for NaN. Otherwise it converts with RadToSec, rounds at Digit0 with
        /// Rounding.Down and casts to int. No ±999 clamp is applied here, unlike GetLimitValue.
        /// </summary>
        public static int GetValue(double value)
        {
            if(double.IsNaN(value)) return 0;

            value = AngUtil.RadToSec(value);
            value = RndUtil.Numeric(value, Digit.Digit0, Rounding.Down);

            return (int)value;
        }

        /// <summary>
        /// Same conversion as GetValue, then clamped. A value that converts to 1234.7 rounds down
        /// to 1234 and is returned as 999. NaN yields 0.
        /// </summary>
        public static int GetLimitValue(double value)
        {
            if(double.IsNaN(value)) return 0;

            value = AngUtil.RadToSec(value);
            value = RndUtil.Numeric(value, Digit.Digit0, Rounding.Down);

            return LimitSet((int)value);
        }
        public AccuracyCheckData CheckData { get; set; } = new AccuracyCheckData();

        /// <summary>
        /// Keeps the displayed integer within -999..999 inclusive.
        /// </summary>
        private static int LimitSet(int dat) // 999 - -999 : limit
        {
            if(dat > 999)
                return 999;
            else if(dat < -999)
                return -999;

            return dat;
        }
    }

    /// <summary>
    /// Plain holder for raw readings. Every property starts as NaN, so a consumer can tell which
    /// readings were never filled.
    /// </summary>
    public class AccuracyCheckData
    {
        public double DirectionAngle1r { get; set; } = double.NaN;
        public double DirectionAngle1L { get; set; } = double.NaN;
        public double DirectionAngle2L { get; set; } = double.NaN;
        public double DirectionAngle2r { get; set; } = double.NaN;
        public double DirectionAngle3r { get; set; } = double.NaN;
        public double DirectionAngle3L { get; set; } = double.NaN;
        public double VA1r { get; set; } = double.NaN;
        public double VA1L { get; set; } = double.NaN;
        /// <summary>
        /// Each SD array starts with exactly two NaN elements.
        /// </summary>
        public double[] SD1r { get; set; } = new double[] { double.NaN, double.NaN };
        public double[] SD1L { get; set; } = new double[] { double.NaN, double.NaN };
        public AccuracyCheckData()
        { }
    }
}
