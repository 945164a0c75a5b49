/*
 * Holds the horizontal and vertical angle of one sighting; EnSokModule.Compute checks both with
 * IsValid and computes a point from them against its current base.
 */
using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;

namespace Melvovex.TotalStation.Calc.EnSok
{
    /// <summary>
    /// 遠隔点計測データのRの角度
    /// </summary>
    public class EnSokMeasurement
    {
        public double Ha { get; private set; }     // 水平角
        public double Va { get; private set; }     // 鉛直角

        /// <summary>
        /// データの作成
        /// </summary>
        public EnSokMeasurement() : 
            this(1e-37, 1e-37)
        {
        }

        /// <summary>
        /// データの作成
        /// </summary>
        public EnSokMeasurement(double ha, double va)
        {
            Ha = ha;
            Va = va;
        }

        /// <summary>
        /// Copies the two angles into a new CogoAng.
        /// </summary>
        internal CogoAng ToCogoAng()
        {
            var uadAv = new CogoAng()
            {
                Ha = Ha,
                Va = Va
            };

            return uadAv;

        }
    }
}
