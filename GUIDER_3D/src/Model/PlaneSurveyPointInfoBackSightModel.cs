/*
 * Checks a back-sight observation by comparing two horizontal distances: one computed from the
 * stored coordinates of the current instrument point and the selected point, and one derived from
 * the measured slope distances and vertical angle. The caller receives both distances and their
 * difference through ref parameters.
 */
using Melvovex.Calc;
using Melvovex.Database;
using Melvovex.Database.Portable;
using Melvovex.TotalStation.Calc;
using Melvovex.TotalStation.Calc.MeasureInfo;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using Brimeto.Ssi.Messaging;

namespace ProjectSally.Model
{
    /// <summary>
    /// 平面観測・既知点のフィールドに関する情報を保持するクラス.
    /// </summary>
    public class PlaneSurveyPointInfoBackSightModel : PlaneSurveyPointInfoBaseModel
    {
        #region 画面表示補助

        /// <summary>
        /// 既知点座標値からの計算による水平距離と,観測点の距離から算出した水平距離の差を求める.
        /// </summary>
        /// <param name="coordHD">既知点座標値からの計算による水平距離</param>
        /// <param name="measureHD">観測点の距離から算出した水平距離</param>
        /// <param name="diffHD">差</param>
        public bool CheckBSPoint(ref double coordHD, ref double measureHD, ref double diffHD)
        {
            var currentStation = PlaneSurveyInstPointModel.Instance().CurrentStation;
            // Every early return happens before any ref argument is written, so callers should
            // ignore the three values when false comes back.
            if (currentStation == null) return false;

            var currentInstPoint = CoordDataModel.GetPoint(currentStation.InstCoordNo);
            if (currentInstPoint == null) return false;

            if (double.IsNaN(_sd1) || double.IsNaN(_sd2))
            {
                return false;
            }

            if (!currentInstPoint.IsValid || !_selectCoord.IsValid)
            {
                return false;
            }

            coordHD = BasicCalc.HorizontalDistance(currentInstPoint.GetPoint(0), _selectCoord.GetPoint(0));
            coordHD = RoundUtility.Distance(coordHD);

            // The two slope distances are averaged before rounding, e.g. 100.002 and 100.004 give
            // 100.003.
            var sd = (_sd1 + _sd2) / 2;
            sd = RoundUtility.Distance(sd);
            var va = AngUtil.DmsToRad(_va);

            measureHD = BasicCalc.HorizontalDistance(sd, va);
            // Curvature/refraction, projection and scale corrections are applied in that order to
            // the measured side only.
            measureHD = CorrectionCalc.CurvatureRefractionToHD(measureHD, sd, va);
            measureHD = CorrectionCalc.ProjectionToHD(measureHD);
            measureHD = CorrectionCalc.ScaleToHD(measureHD);
            measureHD = RoundUtility.Distance(measureHD);

            // Positive when the coordinate distance is the longer one.
            diffHD = coordHD - measureHD;

            return true;
        }

        #endregion
    }
}
