using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;

namespace Melvovex.TotalStation.Calc.Centering
{
    /// <summary>
    /// 心出し計測データ: the current sight of the telescope.
    /// </summary>
    public class CenteringMeasurement
    {
        /// <summary>
        /// 水平回転角
        /// </summary>
        public double Ha { get; private set; }

        /// <summary>
        /// 天頂距離（鉛直角）
        /// </summary>
        public double Va { get; private set; }

        /// <summary>
        /// データの作成
        /// </summary>
        /// <param name="ha">角度</param>
        /// <param name="va">天頂距離（鉛直角）</param>
        public CenteringMeasurement(double ha, double va)
        {
            Ha = ha;
            Va = va;
        }

        internal CogoAng ToCogoAng()
        {
            return new CogoAng() { Ha = Ha, Va = Va };
        }
    }
}
