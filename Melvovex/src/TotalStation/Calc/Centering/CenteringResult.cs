using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc.Centering
{
    /// <summary>
    /// 心出し計算結果: the point where the sight meets the centre plane, seen from the instrument,
    /// and the radius of the object.
    /// </summary>
    public class CenteringResult
    {
        /// <summary>
        /// 座標 (relative to the instrument)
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
        /// 勾配 (%)
        /// </summary>
        public double VP { get; private set; }

        /// <summary>
        /// 曲率半径: 0 when the plane was made from the face alone.
        /// </summary>
        public double Radius { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CenteringResult(Xyz point, double ha, double va, double sd, double hd, double vd, double vp, double radius)
        {
            Point = point;
            Ha = ha;
            Va = va;
            Sd = sd;
            Hd = hd;
            Vd = vd;
            VP = vp;
            Radius = radius;
        }
    }
}
