/*
 * Computes the distances from the first reading to the latest one. Every new reading is therefore
 * measured against the same starting point. Both readings are turned into local coordinates
 * through CalcCoordinate using their HA, HD and VD, and slope, horizontal and vertical distance
 * are then taken between them.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;

using Melvovex.Calc;
using Melvovex.Surveying.SiteCalibration;
using Melvovex.TotalStation.Calc;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// プログラム ｜ 対辺測量モード | Aから見てB
    /// </summary>
    public class TSModeTaihenHoushaViewModel : TSModeTaihenBaseViewModel
    {
        public TSModeTaihenHoushaViewModel()
        {
        }

        protected override void Calculate(out double sd, out double hd, out double vd, out double vp)
        {
            // Index 0 is fixed as the start point. The base class guarantees at least two readings
            // before Calculate runs.
            double h1 = _has[0];
            double v1 = _vas[0];
            double s1 = _sds[0];
            double hd1 = _hds[0];
            double vd1 = _vds[0];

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
            // Grade in percent: vd 0.5 over hd 10 gives 5. With hd 0, the double division gives
            // infinity or NaN.
            vp = vd / hd * 100;
        }
    }
}
