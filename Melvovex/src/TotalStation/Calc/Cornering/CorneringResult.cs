/*
 * Read-only bundle of one computed point with its angles, distances and grade.
 * CorneringModule.Compute fills every field through the seven-argument constructor, and the
 * shorter constructors set the fields they lack to 1e-37.
 */
using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc.Cornering
{
    /// <summary>
    /// 曲線計算結果
    /// </summary>
    public class CorneringResult
    {
        #region プロパティ
        /// <summary>
        /// 座標
        /// </summary>
        public Xyz Point { get; private set; }

        /// <summary>
        /// 水平回転角
        /// </summary>
        public double Ha { get; private set; }

        /// <summary>
        /// 天頂角（鉛直角）
        /// </summary>
        public double Va { get; private set; }

        /// <summary>
        /// 斜距離
        /// </summary>
        public double Sd { get; private set; }


        /// <summary>
        /// 水平距離
        /// </summary>
        public double Hd { get; private set; }

        /// <summary>
        /// 鉛直距離
        /// </summary>
        public double Vd { get; private set; }

        /// <summary>
        /// 勾配
        /// </summary>
        public double VP { get; private set; }
        #endregion プロパティ

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CorneringResult(Xyz point, double ha, double va) : this(point, ha, va, 1e-37, 1e-37, 1e-37, 1e-37)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CorneringResult(Xyz point, double ha, double va, double sd) : this(point, ha, va, sd, 1e-37, 1e-37, 1e-37)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CorneringResult(Xyz point, double ha, double va, double sd, double hd, double vd) : this(point, ha, va, sd, hd, vd, 1e-37)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CorneringResult(Xyz point, double ha, double va, double sd, double hd, double vd, double vp)
        {
            // The Xyz reference is stored as given, so later changes to that object show through
            // Point.
            Point = point;
            Ha = ha;
            Va = va;
            Sd = sd;
            Hd = hd;
            Vd = vd;
            // VP is the grade in percent computed by CorneringModule, and 1e-37 when its
            // horizontal distance was empty.
            VP = vp;
        }
        #endregion コンストラクタ
    }
}
