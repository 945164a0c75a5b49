using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;

namespace Melvovex.TotalStation.Calc.Cornering
{
    /// <summary>
    /// 曲線基準データ
    /// </summary>
    public class CorneringBase : Melvovex.Calc.IAvd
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
        /// 斜距離
        /// </summary>
        public double Sd { get; private set; }
        #region コンストラクタ
        /// <summary>
        /// データを作成する
        /// </summary>
        public CorneringBase() : this(1e-37, 1e-37, 1e-37)
        {
        }

        /// <summary>
        /// データを作成する
        /// </summary>
        /// <param name="ha">水平回転角</param>
        /// <param name="va">鉛直角</param>
        public CorneringBase(double ha, double va) : this(ha, va, 1e-37)
        {
        }

        /// <summary>
        /// データを作成する
        /// </summary>
        /// <param name="ha">水平回転角</param>
        /// <param name="va">鉛直角</param>
        /// <param name="sd">斜距離</param>
        public CorneringBase(double ha, double va, double sd)
        {
            // Unset values hold the filler 1e-37. GeneratePlane checks Ha, Va and Sd with IsValid
            // before it uses a base.
            Ha = ha;
            Va = va;
            Sd = sd;
        }
        #endregion //---+--コンストラクタ

        #region メソッド: ToCogoAngDist 型換えして返す
        /// <summary>
        /// 型換えして返す
        /// </summary>
        /// <returns>角度と距離</returns>
        internal CogoAngDist ToCogoAngDist()
        {
            // Returns a new object on every call. GeneratePlane uses the base through IAvd
            // instead.
            return new CogoAngDist { Ha = Ha, Va = Va, Sd = Sd };
        }
        #endregion //---+--メソッド 
    }
}
