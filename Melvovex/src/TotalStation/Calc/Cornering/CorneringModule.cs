/*
 * Computes curve points from instrument angles against a base plane held in the module. Callers
 * add CorneringBase readings and then call GeneratePlane. It builds _basePlane from the first two
 * readings or, failing that, from the first reading plus a point one unit to its side. Compute
 * then either projects a measurement onto that plane or steps a set distance along the line
 * through the plane's two points. It returns the point with its angles, distances and grade in
 * percent. ClearBasePlane drops the readings and the plane together.
 */
using System;
using System.Collections.Generic;

using Melvovex.Calc;
using Melvovex.TotalStation.Calc.CogoCalc;
using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;

namespace Melvovex.TotalStation.Calc.Cornering
{
    #region  class CorneringModule 曲線計算

    /// <summary>
    /// 曲線計算
    /// </summary>
    public class CorneringModule
    {
        /// <summary>
        /// Kept in the order added and never holds null; GeneratePlane reads only the first two
        /// entries.
        /// </summary>
        private List<CorneringBase> _baseList = new List<CorneringBase>();
        /// <summary>
        /// Written by GeneratePlane through an out argument and read by IsPlaneReady and both
        /// Compute paths, so GeneratePlane should succeed before those are used.
        /// </summary>
        private CogoPlan.BasePlane _basePlane;

        #region プロパティ
        /// <summary>
        /// 基準プレーンが作成済みかどうか
        /// </summary>
        public bool IsPlaneReady
        {
            get { return _basePlane.Ready; }
        }
        #endregion //---プロパティ

        #region メソッド
        #region メソッド public api AddCorneringBase CorneringBaseの追加

        /// <summary>
        /// CorneringBaseの追加
        /// </summary>
        /// <param name="corneringBase">曲線基準データ</param>
        public void AddCorneringBase(CorneringBase corneringBase)
        {
            if (corneringBase == null) return;

            _baseList.Add(corneringBase);
        }
        #endregion //--+--メソッド

        #region メソッド public api ClearBasePlane 基準プレーンのリセット

        /// <summary>
        /// 基準プレーンのリセット
        /// </summary>
        public void ClearBasePlane()
        {
            _baseList.Clear();
            // A fresh BasePlane replaces the old one, so IsPlaneReady reports a new plane's state
            // until GeneratePlane runs again.
            _basePlane = new CogoPlan.BasePlane();
        }
        #endregion //--+--メソッド

        #region メソッド public api GeneratePlane プレーンの作成
        /// <summary>
        /// プレーンの作成
        /// </summary>
        public bool GeneratePlane()
        {
            // With two or more readings the first two define the plane. If that fails, for example
            // through an invalid angle or distance in either reading, control falls through to the
            // one-reading form using only the first. Readings past the second are never used.
            if (_baseList.Count > 1 && GeneratePlane(_baseList[0], _baseList[1]))
                return true;

            if (_baseList.Count > 0 && GeneratePlane(_baseList[0]))
                return true;

            return false;
        }
        #endregion //---メソッド

        #region メソッド public api Compute 計算
        /// <summary>
        /// 計算
        /// </summary>
        /// <param name="corneringMeasurement">曲線計測データ</param>
        public CorneringResult Compute(CorneringMeasurement corneringMeasurement)
        {
            // A null measurement or an angle failing IsValid yields null rather than an exception.
            if (corneringMeasurement == null || corneringMeasurement.Ha.IsValid() == false || corneringMeasurement.Va.IsValid() == false)
                return null;

            // CogoPlan.Calc2PtPlane combines the measured angles with the base plane into a
            // coordinate, or null when it cannot.
            var xyz = CogoPlan.Calc2PtPlane(corneringMeasurement.ToCogoAng(), _basePlane);

            if (xyz != null)
            {
                CogoAngDist uadPo;
                // Angles and distances are recomputed from the origin to the found point, so the
                // result describes the computed point rather than the raw measurement.
                if (Cogoline.CoordToAngDist(new Xyz(0, 0, 0), xyz, out uadPo) == false)
                    return null;

                // Grade in percent, rounded to Digit.D3. For example, Vd 1.5 over Hd 30 gives
                // 5.000. When Hd is empty the division is skipped and 1e-37 is kept.
                double vp = 1e-37;
                if (uadPo.Hd.IsEmpty() == false)
                    vp = RndUtil.Numeric(uadPo.Vd / uadPo.Hd * 100, Digit.D3, Rounding.FDFU);

                return new CorneringResult(xyz, uadPo.Ha, uadPo.Va, uadPo.Sd, uadPo.Hd, uadPo.Vd, vp);
            }

            return null;
        }
        #endregion //---メソッド

        #region メソッド public api Compute オフセット計算
        /// <summary>
        /// オフセット計算
        /// </summary>
        /// <param name="corneringMeasurement">曲線計測データ</param>
        /// <param name="distanceOffset">距離オフセット</param>
        /// <param name="offsetBasePoint">オフセット基準点</param>
        /// <returns>計算結果</returns>
        public CorneringResult Compute(CorneringMeasurement corneringMeasurement, double distanceOffset, CorneringOffsetBasePoint offsetBasePoint)
        {
            return Compute(corneringMeasurement, distanceOffset, double.NaN, offsetBasePoint);
        }

        /// <summary>
        /// オフセット計算
        /// </summary>
        /// <param name="corneringMeasurement">曲線計測データ</param>
        /// <param name="distanceOffset">距離オフセット</param>
        /// <param name="heightOffset">高さオフセット</param>
        /// <returns>計算結果</returns>
        public CorneringResult Compute(CorneringMeasurement corneringMeasurement, double distanceOffset, double heightOffset)
        {
            return Compute(corneringMeasurement, distanceOffset, heightOffset, CorneringOffsetBasePoint.Point1);
        }
        #endregion //---メソッド

        #region メソッド private impl Compute オフセット計算の本処理
        /// <summary>
        /// オフセット計算の本処理
        /// </summary>
        /// <param name="corneringMeasurement">曲線計測データ</param>
        /// <param name="distanceOffset">距離オフセット</param>
        /// <param name="heightOffset">高さオフセット</param>
        /// <param name="offsetBasePoint">オフセット基準点</param>
        /// <returns>計算結果</returns>
        private CorneringResult Compute(CorneringMeasurement corneringMeasurement, double distanceOffset, double heightOffset, CorneringOffsetBasePoint offsetBasePoint)
        {
            if (corneringMeasurement == null || corneringMeasurement.Ha.IsValid() == false || corneringMeasurement.Va.IsValid() == false)
                return null;

            //高さオフセットが有効な場合、斜面基準で水平距離オフセットとして計算
            Xyz pt1;
            Xyz pt2;
            double distp2pt;
            // With a height offset the step is always taken from Point1, whatever offsetBasePoint
            // says; the arguments match the Point1 branch below.
            if (double.IsNaN(heightOffset) == false)
            {
                pt1 = _basePlane.Pt2;
                pt2 = _basePlane.Pt1;
                distp2pt = -distanceOffset;
            }
            else
            {
                // Any value other than Point2 is treated as Point1, and both move in the Pt1→Pt2
                // direction. With Pt1 (0,0,0), Pt2 (10,0,0) and distanceOffset 2, Point1 passes
                // (Pt2, Pt1, -2) and lands at (2,0,0). Point2 passes (Pt1, Pt2, 2) and lands at
                // (12,0,0).
                pt1 = (offsetBasePoint == CorneringOffsetBasePoint.Point2) ? _basePlane.Pt1 : _basePlane.Pt2;
                pt2 = (offsetBasePoint == CorneringOffsetBasePoint.Point2) ? _basePlane.Pt2 : _basePlane.Pt1;
                distp2pt = (offsetBasePoint == CorneringOffsetBasePoint.Point2) ? distanceOffset : -distanceOffset;
            }
            // Passing 0 as the spacing makes Cogo2tgt_Calc2PtTarget use the true 3D distance
            // between the two plane points.
            var offsetResult = Cogo2tgt_Calc2PtTarget(pt1, pt2, 0, distp2pt);

            if (offsetResult.Result)
            {
                CogoAngDist uadPo;
                if (Cogoline.CoordToAngDist(new Xyz(0, 0, 0), offsetResult.Pt, out uadPo) == false)
                    return null;
                // Here Ha is normalized and Hd and Vd are derived from Sd and Va. The plain
                // Compute instead takes them straight from CoordToAngDist.
                uadPo.Ha = uadPo.Ha.Normalize();
                uadPo.Hd = BasicCalc.HorizontalDistance(uadPo.Sd, uadPo.Va);
                uadPo.Vd = BasicCalc.VerticalDistance(uadPo.Sd, uadPo.Va);

                double vp = 1e-37;
                if (uadPo.Hd.IsEmpty() == false)
                    vp = RndUtil.Numeric(uadPo.Vd / uadPo.Hd * 100, Digit.D3, Rounding.FDFU);

                // The height offset is added after the angles, distances and grade are computed,
                // so only the returned coordinate's Z includes it.
                Xyz zhy = offsetResult.Pt;
                if (double.IsNaN(heightOffset) == false)
                {
                    zhy.Z = zhy.Z + heightOffset;
                }

                return new CorneringResult(zhy, uadPo.Ha, uadPo.Va, uadPo.Sd, uadPo.Hd, uadPo.Vd, vp);
            }

            return null;
        }
        #endregion //---メソッド

        /// <summary>
        /// 基準plane作成
        /// </summary>
        /// <param name="corneringBase">曲線基準データ</param>
        private bool GeneratePlane(CorneringBase corneringBase)
        {
            // Ha, Va and Sd must all pass IsValid, because the reading is turned into a
            // coordinate.
            if (corneringBase == null || corneringBase.Ha.IsValid() == false || corneringBase.Va.IsValid() == false || corneringBase.Sd.IsValid() == false)
                return false;

            Xyz ptPo = new Xyz(0, 0, 0);

            Xyz ptPt = Cogoline.AngDistToCoord(corneringBase);

            // jam is the plan distance from the origin to ptPt, rounded to Digit.D3; for example,
            // ptPt at (3,4,z) gives 5.000.
            double h2 = (ptPo.X - ptPt.X) * (ptPo.X - ptPt.X);
            double h3 = (ptPo.Y - ptPt.Y) * (ptPo.Y - ptPt.Y);
            double jam = RndUtil.Distance(Math.Sqrt(h2 + h3), Digit.D3, Rounding.FDFU);

            // Walking jam along the origin-to-ptPt line lands at ptPt in plan, up to jam's
            // rounding. The 1.0 side offset then puts the second point one unit perpendicular to
            // that line at about ptPt's height, giving Set2ptBasePlane two points.
            double offsetHa = 1.0;
            Xyz zhykei1 = Cogoline_OffsetToCoord(ptPo, ptPt, jam, offsetHa);

            return CogoPlan.Set2ptBasePlane(ptPt, zhykei1, out _basePlane);
        }

        /// <summary>
        /// 基準plane作成
        /// </summary>
        /// <param name="corneringBase1">曲線基準データ1</param>
        /// <param name="corneringBase2">曲線基準データ2</param>
        /// <returns>成功した場合 true</returns>
        private bool GeneratePlane(CorneringBase corneringBase1, CorneringBase corneringBase2)
        {
            // Both readings need valid Ha, Va and Sd; if either fails, false is returned before
            // _basePlane is touched.
            if (corneringBase1 == null || corneringBase1.Ha.IsValid() == false || corneringBase1.Va.IsValid() == false || corneringBase1.Sd.IsValid() == false)
                return false;

            if (corneringBase2 == null || corneringBase2.Ha.IsValid() == false || corneringBase2.Va.IsValid() == false || corneringBase2.Sd.IsValid() == false)
                return false;

            Xyz zhy1 = Cogoline.AngDistToCoord(corneringBase1);
            Xyz zhy2 = Cogoline.AngDistToCoord(corneringBase2);

            return CogoPlan.Set2ptBasePlane(zhy1, zhy2, out _basePlane);
        }

        /// <summary>
        /// 直線上のオフセット点を計算する
        /// </summary>
        /// <param name="pt1">直線座標１</param>
        /// <param name="pt2">直線座標２</param>
        /// <param name="sta">オフセット始点の位置</param>
        /// <param name="ofs">左右正規化値</param>
        /// <returns>オフセット点</returns>
        private Xyz Cogoline_OffsetToCoord(Xyz pt1, Xyz pt2, double sta, double ofs)
        {
            // Points failing IsValid2D, or coinciding in plan, return null, which keeps length
            // below from being zero.
            if (pt1.IsValid2D() == false || pt2.IsValid2D() == false || pt1.Equals2D(pt2))
                return null;

            // sta runs along pt1→pt2 and ofs runs perpendicular to the (−sin, cos) side. For
            // example, pt1 (0,0,0), pt2 (3,4,5), sta 5 and ofs 1 give length 5, cos 0.6, sin 0.8
            // and the point (2.2, 4.6, 5).
            double dx = pt2.X - pt1.X;
            double dy = pt2.Y - pt1.Y;
            double dz = pt2.Z - pt1.Z;
            double length = MathEx.Hypot(dx, dy);
            double coss = dx / length;
            double sins = dy / length;
            double x = pt1.X + coss * sta - sins * ofs;
            double y = pt1.Y + sins * sta + coss * ofs;
            // Height follows the slope by station only, and ofs does not change it; a z failing
            // IsValid becomes 0.
            double z = pt1.Z + (dz) * sta / length;
            if (z.IsValid() == false)
            {
                z = 0.0;
            }
            return new Xyz(x, y, z);
        }

        /// <summary>
        /// 結果保存用の構造体
        /// </summary>
        struct OffsetResult
        {
            /// <summary>
            /// Stays null unless Result is true.
            /// </summary>
            public Xyz Pt;
            /// <summary>
            /// Full 3D distance between the two input points, set only on success.
            /// </summary>
            public double ResultP2Pt;
            /// <summary>
            /// False by default, so every early return in Cogo2tgt_Calc2PtTarget reports failure.
            /// </summary>
            public bool Result;
        }
                
        /// <summary>
        /// ２点間の目標点を計算
        /// ＊任意点計算で使用
        /// </summary>
        /// <param name="p1">基準点１</param>
        /// <param name="p2">基準点２</param>
        /// <param name="distp1p2">点間距離</param>
        /// <param name="distp2pt">オフセット距離</param>
        /// <returns>計算結果</returns>
        private OffsetResult Cogo2tgt_Calc2PtTarget(Xyz p1, Xyz p2, double distp1p2, double distp2pt)
        {
            OffsetResult result = new OffsetResult();

            // Invalid points, a negative spacing or coincident points (checked next) return the
            // default, failed result.
            if (p1.IsValid3D() == false || p2.IsValid3D() == false || distp1p2 < 0)
                return result;

            double x = Math.Pow(p2.X - p1.X, 2);
            double y = Math.Pow(p2.Y - p1.Y, 2);
            double z = Math.Pow(p2.Z - p1.Z, 2);

            double distp2 = Math.Sqrt(x + y + z);

            if (distp2 == 0)
                return result;

            // A spacing of 0 means using the measured 3D distance, which is what Compute passes.
            if (distp1p2 == 0)
                distp1p2 = distp2;

            double px = p2.X;
            double py = p2.Y;
            double pz = p2.Z;

            if (distp2pt != 0)
            {
                //オフセット点を求める（２次元）
                double dx = (p2.X - p1.X) / distp1p2;
                double dy = (p2.Y - p1.Y) / distp1p2;

                // The plan and height steps are both divided by the 3D spacing, so distp2pt is
                // measured along the slope. For example, p1 (0,0,0), p2 (3,0,4) and offset 5 give
                // (6,0,8), five units beyond p2; a negative offset moves back toward p1. A zero
                // offset returns p2 itself.
                px = p2.X + distp2pt * dx;
                py = p2.Y + distp2pt * dy;

                //オフセット点を求める（３次元）
                pz = p2.Z + ((p2.Z - p1.Z) * (distp2pt / distp1p2));
            }

            result.Pt = new Xyz(px, py, pz);
            result.ResultP2Pt = distp2;
            result.Result = true;
            return result;
        }
        #endregion //---メソッド
    }
    #endregion // unit class: CorneringModule 曲線計算
}
