/*
 * Holds resection measurements and turns them into a station position. Compute reduces each slope
 * distance and vertical angle to a corrected horizontal distance and height difference, and
 * attaches error estimates to them. It feeds these, with the horizontal angles, into a new
 * SurveyControllerResection, repeating until two consecutive positions agree within a tolerance.
 * It then packs the position and its standard deviations into a ResectionResult and writes
 * residuals back into each measurement's Gap. Measurement IDs are assigned inside Compute, so they
 * are valid only after a call.
 */
using System;
using System.Collections.Generic;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc.Resection.Observations;

namespace Melvovex.TotalStation.Calc.Resection
{
    public class ResectionContainer
    {
        public ResectionContainer()
        {
        }

        /// <summary>
        /// List order decides the ID each measurement gets in Compute.
        /// </summary>
        private List<ResectionMeasurement> _list = new List<ResectionMeasurement>();
        /// <summary>
        /// Never assigned in this class, so it stays 0. It is passed as the first constructor
        /// argument of SurveyControllerResection.
        /// </summary>
        private double CenteringError { get; set; }
        private double TargetCenteringError { get; set; } = 0.003;

        public void AddMeasurement(ResectionMeasurement item)
        {
            // A null item is ignored silently.
            if (item == null)
            {
                return;
            }

            _list.Add(item);
        }

        public void AddMeasurements(IEnumerable<ResectionMeasurement> items)
        {
            if (items == null)
            {
                return;
            }

            // Only a null collection is skipped; the elements themselves are added as they are.
            foreach (ResectionMeasurement item in items)
            {
                _list.Add(item);
            }
        }

        public void RemoveMeasurement(ResectionMeasurement item)
        {
            if (item == null)
            {
                return;
            }

            // List.Remove drops the first equal entry; removing an absent item does nothing.
            _list.Remove(item);
        }

        public void RemoveMeasurements(IEnumerable<ResectionMeasurement> items)
        {
            if (items == null)
            {
                return;
            }

            foreach (ResectionMeasurement item in items)
            {
                _list.Remove(item);
            }
        }

        public IEnumerable<ResectionMeasurement> GetMeasurements()
        {
            // Returns a new list, so callers cannot add or remove entries through it. The
            // measurement objects are shared, though, and Compute later writes their ID and Gap.
            return new List<ResectionMeasurement>(_list);
        }

        public void ClearMeasurement()
        {
            _list.Clear();
        }

        /// <summary>
        /// Static, so it is shared by every container. Compute resets it to 0 on each pass.
        /// </summary>
        static int ID = 1;

        /// <summary>
        /// The instrument height is applied to every height difference. Returns false when the
        /// solve throws, fails, or does not settle within the pass limit. Returns true otherwise,
        /// with result left null if no coordinate came out.
        /// </summary>
        public bool Compute(double instrumentheight, out ResectionResult result)
        {
            result = null;

            // Convergence
            double eps = 0.00001;
            SurveyControllerResection res = null;

            var res_list = new List<CompCoordinateWithObservationData>();

            Xyz centerPt = new Xyz(double.NaN, double.NaN, double.NaN);

            // Pass limit. Because the counter is decremented and checked before the convergence
            // test, a pass that brings it to 0 returns false. Only passes 1 to 99 can end in
            // success.
            int counter = 100;
            do
            {
                // centerPt keeps the previous pass's position. On the first pass it is all NaN, so
                // the loop always runs at least twice.
                if (res != null)
                {
                    // X and Y are taken only as a pair. A NaN keeps the earlier value.
                    if (!(double.IsNaN(res.X) || double.IsNaN(res.Y)))
                    {
                        centerPt.X = res.X;
                        centerPt.Y = res.Y;
                    }
                    if (!(double.IsNaN(res.Z)))
                    {
                        centerPt.Z = res.Z;
                    }
                }

                // 計算済みデータリスト初期化
                res_list =
                    new List<CompCoordinateWithObservationData>();

                // 観測データから再度計算
                res = new SurveyControllerResection(
                        CenteringError,
                        TargetCenteringError,
                        false,
                        CorrectionCalc.Scale);
                // IDs restart at 0 on each pass, so a measurement keeps the same ID. Residual
                // later looks up results by these IDs.
                ID = 0;
                foreach (ResectionMeasurement m in this._list)
                {
                    m.ID = ID;

                    // 斜距離の補正計算
                    double hd = BasicCalc.HorizontalDistance(m.Sd, m.Va);
                    // Curvature-refraction, projection and scale corrections are applied to the
                    // distance in this order.
                    hd = CorrectionCalc.CurvatureRefractionToHD(hd, m.Sd, m.Va);     //　楕円体面補正
                    hd = CorrectionCalc.ProjectionToHD(hd);             // 投影補正
                    hd = CorrectionCalc.ScaleToHD(hd);                  // スケール補正

                    // 高低差の補正計算
                    double vd = BasicCalc.VerticalDistance(m.Sd, m.Va);
                    // Adds the instrument height and subtracts the target height before the
                    // curvature-refraction correction.
                    vd += instrumentheight - m.Th;
                    vd = CorrectionCalc.CurvatureRefractionToVD(vd, m.Sd, m.Va);     //　楕円体面補正

                    double secvtangperma = 4.84813681109536e-06;

                    // 平面距離の相対誤差計算　誤差は一般場向けのものとする
                    double errinit = 1e-3;          // 機械誤差
                    double errperkm = 1.5;          // 距離1kmあたりの誤差
                    double relativesdherr = double.NaN;
                    if (!double.IsNaN(hd))
                    {
                        // Example: Sd = 1000 and Va = π/2 give (0.001 + 0.0015)·sin(π/2) = 0.0025.
                        // The cosine term is 0 at that angle, so the error is 0.0025.
                        relativesdherr = errinit + (m.Sd) * errperkm * 1e-6;
                        relativesdherr = System.Math.Pow(relativesdherr * System.Math.Sin(m.Va), 2);

                        relativesdherr += System.Math.Pow((m.Sd) * System.Math.Cos(m.Va) * secvtangperma, 2);

                        relativesdherr = System.Math.Sqrt(relativesdherr);

                    }

                    // 角度の相対誤差
                    double HaErr = 2.3513424748718008e-11;

                    // 後視情報登録
                    res.AddStation(ID, m.GetPoint());

                    // 平面距離情報を登録
                    if (!double.IsNaN(hd))
                    {
                        res.AddHzDistance(ID, hd, relativesdherr);
                    }

                    // 高低差計算用の標準誤差計算
                    double stdVAngErr = System.Math.Sqrt(2.5e-9 + secvtangperma * secvtangperma);

                    // 高低差の入力
                    if (!double.IsNaN(hd) && !double.IsNaN(vd))
                    {
                        // The distance used to scale the error never goes below 30. For example,
                        // hd = 12 gives an error of 30·stdVAngErr.
                        double vtdist = hd;
                        if (hd <= 30)
                        {
                            vtdist = 30;
                        }
                        res.AddVtDistance(ID, vd, vtdist * stdVAngErr);
                    }

                    // 角度の入力
                    else if (!double.IsNaN(m.Va))
                    {
                        double vta = m.Va;
                        vta = AngUtil.VerticalAngleOffset(vta);
                        // A face-2 reading is mirrored to 2π − vta; for example, 3π/2 becomes π/2.
                        if (m.IsFace2)
                        {
                            vta = 2 * System.Math.PI - vta;
                        }

                        res.AddVtAngle(ID, vta, stdVAngErr, instrumentheight, m.Th);
                    }

                    double ha = double.NaN;
                    // A horizontal angle is added only when measured; otherwise the record keeps
                    // NaN.
                    if (!double.IsNaN(m.Ha))
                    {
                        ha = m.Ha;
                        res.AddHzAngle(ID, m.Ha, HaErr);
                    }

                    res_list.Add(new CompCoordinateWithObservationData(m, ha, hd, vd));

                    ID++;
                }

                bool compResult = false;
                // Any exception ends Compute with false and a null result.
                try
                {
                    compResult = res.Compute();
                }
                catch
                {
                    return false;
                }
                if (!compResult)
                {
                    return false;
                }

                // True on the eleventh pass. If the previous position has a coordinate above
                // 10,000,000 in magnitude, the tolerance loosens to 0.0001. A NaN position makes
                // the comparison false.
                if (counter == 90)
                {
                    if (System.Math.Max(System.Math.Abs(centerPt.X), System.Math.Abs(centerPt.Y)) > 10000000)
                    {
                        eps = 0.0001;
                    }
                }

                counter -= 1;
                if (counter <= 0)
                {
                    return false;
                }
            }
            // Repeats while any coordinate moved by more than eps. A coordinate that is NaN in
            // both passes counts as settled.
            while (
                DifferenceGreaterThanEPS(res.X, centerPt.X, eps) ||
                DifferenceGreaterThanEPS(res.Y, centerPt.Y, eps) ||
                DifferenceGreaterThanEPS(res.Z, centerPt.Z, eps));

            // && binds tighter than ||, so a result is built when X and Y are both known, or when
            // Z is known.
            if (!double.IsNaN(res.X) && !double.IsNaN(res.Y) || !double.IsNaN(res.Z))
            {
                Xyz p = new Xyz(res.X, res.Y, res.Z);
                // Stays a default Xyz when the solver gives no standard deviation for X.
                Xyz gap = new Xyz();
                if (!double.IsNaN(res.XStdDev))
                {
                    gap = new Xyz(res.XStdDev, res.YStdDev, res.ZStdDev);
                }
                result = new ResectionResult(p, gap);

                // 残差の計算
                foreach (var item in _list)
                {
                    // A measurement without a residual keeps whatever Gap it had before.
                    if (!res.Residual(item.ID, out double x, out double y, out double z, out double h, out double v, out double hd, out double vd))
                    {
                        continue;
                    }

                    item.Gap = new ResectionGap(hd, vd, h, v);
                }
            }

            // Returns true even when no result was built.
            return true;
        }


        /// <summary>
        /// Returns false if both values are NaN and true if only one is. Otherwise it compares the
        /// difference: 1.00002 against 1.0 with EPS = 0.00001 gives true.
        /// </summary>
        protected static bool DifferenceGreaterThanEPS(double d1, double d2, double EPS)
        {
            if (double.IsNaN(d1) && double.IsNaN(d2))
            {
                return false;
            }
            return (double.IsNaN(d1) || double.IsNaN(d2) || System.Math.Abs(d1 - d2) > EPS);
        }
    }
}
