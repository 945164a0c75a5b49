/*
 * Holds the horizontal angle, vertical angle and slope distance of one base point for
 * EnSokModule.GeneratePlane. Being an IAvd, it can be passed to Cogoline.AngDistToCoord.
 */
using Melvovex.Calc;
using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;

namespace Melvovex.TotalStation.Calc.EnSok
{
    /// <summary>
    /// 遠隔点距離データ
    /// </summary>
    public class EnSokPoint : IAvd
    {
        public double Ha { get; private set; }     // 水平角
        public double Va { get; private set; }     // 鉛直角
        public double Sd { get; private set; }     // 斜距離

        #region コンストラクタ
        /// <summary>
        /// データの作成
        /// </summary>
        public EnSokPoint()
            : this(1e-37, 1e-37, 1e-37)
        {
        }

        /// <summary>
        /// データの作成
        /// </summary>
        public EnSokPoint(double ha, double va)
            : this(ha, va, 1e-37)
        {
        }

        /// <summary>
        /// データの作成
        /// </summary>
        public EnSokPoint(double ha, double va, double sd)
        {
            // Values are stored without checks, and distances defaulted to 1e-37 by the shorter
            // constructors reach EnSokModule as they are.
            Ha = ha;
            Va = va;
            Sd = sd;
        }
        #endregion //---+--コンストラクタ

        #region メソッド: ToCogoAngDist CogoAngDistで返す
        /// <summary>
        /// CogoAngDistで返す
        /// </summary>
        /// <returns>角度と距離</returns>
        internal CogoAngDist ToCogoAngDist()
        {
            // Returns a new CogoAngDist holding the same three values.
            var uadAvd = new CogoAngDist()
            {
                Ha = Ha,
                Va = Va,
                Sd = Sd,
            };

            return uadAvd;
        }
        #endregion //---+--メソッド
    } 
}
