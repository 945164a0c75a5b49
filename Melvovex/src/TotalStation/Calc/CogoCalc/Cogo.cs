using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc.CogoCalc
{
    /// <summary>
    /// Value types of the coordinate geometry routines (used through using static). Angles are
    /// in radians: Ha clockwise from the X (north) axis, Va a zenith angle.
    /// </summary>
    public static class Cogo
    {
        /// <summary>
        /// 角度（水平角・鉛直角）
        /// </summary>
        public class CogoAng
        {
            public double Ha { get; set; } = Constant.Empty;
            public double Va { get; set; } = Constant.Empty;
        }

        /// <summary>
        /// 角度と距離（水平角・鉛直角・斜距離・水平距離・高低差）
        /// </summary>
        public class CogoAngDist : IAvd
        {
            public double Ha { get; set; } = Constant.Empty;
            public double Va { get; set; } = Constant.Empty;
            public double Sd { get; set; } = Constant.Empty;
            public double Hd { get; set; } = Constant.Empty;
            public double Vd { get; set; } = Constant.Empty;
        }
    }
}
