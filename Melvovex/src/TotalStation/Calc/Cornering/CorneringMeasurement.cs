/*
 * Holds one horizontal and one vertical angle for a curve measurement, with no distance. It turns
 * them into a CogoAng for the Cogo routines, and CorneringModule.Compute checks both angles with
 * IsValid before using them.
 */
using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;

namespace Melvovex.TotalStation.Calc.Cornering
{
    /// <summary>
    /// 曲線計測データの定義
    /// </summary>
    public class CorneringMeasurement
    {
        #region プロパティ
        /// <summary>
        /// 水平回転角
        /// </summary>
        public double Ha { get; private set; }
        /// <summary>
        /// 天頂距離（鉛直角）
        /// </summary>
        public double Va { get; private set; }
        #endregion //---プロパティ

        #region コンストラクタ
        /// <summary>
        /// Both angles default to 1e-37, the same default the other reading types here use.
        /// </summary>
        public CorneringMeasurement() : this(1e-37, 1e-37)
        {
        }

        /// <summary>
        /// データの作成
        /// </summary>
        /// <param name="ha">角度</param>
        /// <param name="va">天頂距離（鉛直角）</param>
        public CorneringMeasurement(double ha, double va)
        {
            Ha = ha;
            Va = va;
        }
        #endregion //---+-- コンストラクタ

        #region メソッド: ToCogoAng CogoAngで返す
        /// <summary>
        /// CogoAng で角度を返す
        /// </summary>
        /// <returns>角度</returns>
        internal CogoAng ToCogoAng()
        {
            return new CogoAng() { Ha = Ha, Va = Va };
        }
        #endregion //---+-- メソッド
    }
}
