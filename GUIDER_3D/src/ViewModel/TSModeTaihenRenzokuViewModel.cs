/*
 * Computes the distances between the last two readings instead of from the first. Each new reading
 * therefore gives the segment from the previous point, chaining from point to point. The base
 * class calls Calculate only once at least two readings exist, so the Count - 2 index is always
 * valid.
 */
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// プログラム ｜ 対辺測量モード | 継続
    /// </summary>
    public class TSModeTaihenRenzokuViewModel : TSModeTaihenBaseViewModel
    {
        public TSModeTaihenRenzokuViewModel()
        {
        }

        protected override void Calculate(out double sd, out double hd, out double vd, out double vp)
        {
            // 直前のデータとの対比
            double h1 = _has[_has.Count - 2];
            double v1 = _vas[_vas.Count - 2];
            double s1 = _sds[_sds.Count - 2];
            double hd1 = _hds[_hds.Count - 2];
            double vd1 = _vds[_vds.Count - 2];

            double h2 = _has[_has.Count - 1];
            double v2 = _vas[_vas.Count - 1];
            double s2 = _sds[_sds.Count - 1];
            double hd2 = _hds[_hds.Count - 1];
            double vd2 = _vds[_vds.Count - 1];

            var coord1 = CalcCoordinate(h1, hd1, vd1);
            var coord2 = CalcCoordinate(h2, hd2, vd2);

            sd = BasicCalc.SlopeDistance(coord1, coord2);
            hd = BasicCalc.HorizontalDistance(coord1, coord2);
            vd = BasicCalc.VerticalDistance(coord1, coord2);
            // Grade in percent: vd 0.5 over hd 10 gives 5. With hd 0, the result is infinity or
            // NaN.
            vp = vd / hd * 100;
        }
    }
}
