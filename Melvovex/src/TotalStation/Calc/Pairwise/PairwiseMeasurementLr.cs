/*
 * Stores one reading's angles and two slope distances on the PairwiseMeasurementBase properties,
 * refusing a horizontal angle that fails IsValid.
 */
using System;

namespace Melvovex.TotalStation.Calc.Pairwise
{
    //------オブジェクトの定義------

    /// <summary>
    /// 2点計測データのRの角度、距離
    /// </summary>
    public class PairwiseMeasurementLr : PairwiseMeasurementBase
    {
        /// <summary>
        /// データの作成（片手簿専用）
        /// </summary>
        public PairwiseMeasurementLr(double ha, double va) :
            this(ha, va, double.NaN, double.NaN)
        {
        }

        /// <summary>
        /// データの作成
        /// </summary>
        public PairwiseMeasurementLr(double ha, double va, double sd1, double sd2)
        {
            Ha = ha;
            Va = va;
            Sd1 = sd1;
            Sd2 = sd2;

            // Only Ha is checked, after all four values are set, and the two-argument form leaves
            // both distances NaN.
            if (!Extensions.IsValid(Ha)) throw new ArgumentException("HorizontalAngle argument can't be NaN or Empty.");
        }
    }
}
