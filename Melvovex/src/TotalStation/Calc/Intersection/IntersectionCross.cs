/*
 * Finds where two lines cross in plan from the slope and intercept Cogoline.CalcSlope gives for
 * each. Missing endpoints, a failed CalcSlope or slopes within 0.00001 of each other return false
 * with a null result. A line reported with InfinitySlope is handled separately, and every result
 * is rounded with RndUtil.Coordinate to Digit.D3.
 */
using System;

using Melvovex.Calc;
using Melvovex.TotalStation.Calc.CogoCalc;

namespace Melvovex.TotalStation.Calc.Intersection
{
    /// <summary>
    /// クロス計算関数群
    /// </summary>
    public class IntersectionCross
    {
        /// <summary>
        /// 傾きが無限の場合の値
        /// </summary>
        private const double InfinitySlope = 134217728.0;

        /// <summary>
        /// 直線1
        /// </summary>
        public VecXyz Line1 { get; private set; }
        /// <summary>
        /// 直線2
        /// </summary>
        public VecXyz Line2 { get; private set; }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="line1">直線1</param>
        /// <param name="line2">直線2</param>
        public IntersectionCross(VecXyz line1, VecXyz line2)
        {
            this.Line1 = line1;
            this.Line2 = line2;
        }
        #endregion //--+--コンストラクタ

        #region メソッド: Compute クロスポイント計算
        /// <summary>
        /// クロスポイント計算
        /// </summary>
        /// <param name="result">クロスポイント</param>
        public bool Compute(out Xyz result)
        {
            result = null;

            if (this.Line1 == null || this.Line2 == null ||
                this.Line1.Begin == null || this.Line1.End == null ||
                this.Line2.Begin == null || this.Line2.End == null)
                return false;

            double slope1;
            double intercept1;

            if (!Cogoline.CalcSlope(this.Line1, out slope1, out intercept1))
                return false;

            double slope2;
            double intercept2;

            if (!Cogoline.CalcSlope(this.Line2, out slope2, out intercept2))
                return false;

            //平行判定
            if (System.Math.Abs(slope1 - slope2) < 0.00001)
                return false;

            //直線１の傾きが無限の場合
            if (slope1 == InfinitySlope)
            {
                // The comparison is an exact equality, so CalcSlope must return exactly
                // InfinitySlope. x then comes from that line's Begin and y from the other line's
                // equation. Two such lines were already rejected as parallel.
                result = RndUtil.Coordinate(new Xyz((this.Line1.Begin.X), (slope2 * (this.Line1.Begin.X) + intercept2), 0.0), Digit.D3, Rounding.FDFU);
                return true;
            }
            //直線２の傾きが無限の場合
            if (slope2 == InfinitySlope)
            {
                result = RndUtil.Coordinate(new Xyz((this.Line2.Begin.X), (slope1 * (this.Line2.Begin.X) + intercept1), 0.0), Digit.D3, Rounding.FDFU);
                return true;
            }
            // For example, y = 2x + 1 and y = −x + 4 give x = (4 − 1)/(2 + 1) = 1 and y = (2·4 +
            // 1)/3 = 3. No Z is passed here, unlike the 0.0 in the cases above.
            result = RndUtil.Coordinate(new Xyz((intercept2 - intercept1) / (slope1 - slope2), (slope1 * intercept2 - intercept1 * slope2) / (slope1 - slope2)), Digit.D3, Rounding.FDFU);
            return true;
        }
        #endregion //--+--メソッド
    }
}
