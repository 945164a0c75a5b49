/*
 * Computes a local horizontal position and height from sighting angles alone, once a base has been
 * set from one or two measured points. The one-point GeneratePlane derives the base's horizontal
 * and vertical distances through SetBase into _org, and the two-point form builds _basePlane from
 * both points' coordinates. Each GeneratePlane clears both ready flags first, so only the latest
 * form is active. Compute dispatches to the matching Calc overload.
 */
using System;

using Melvovex.Calc;
using Melvovex.TotalStation.Calc.CogoCalc;
using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;

namespace Melvovex.TotalStation.Calc.EnSok
{
    /// <summary>
    /// 遠隔点計算機能
    /// </summary>
    public class EnSokModule
    {
        #region プロパティ
        private CogoAngDist _uadPo;

        private Xyz[] _ucdPt;

        private bool _isPlane1Ready;

        private bool _isPlane2Ready;

        #endregion //---プロパティ

        #region メソッド
        /// <summary>
        /// Folded horizontal angle plus the horizontal and vertical distances of the one-point
        /// base, written by SetBase and read by Calc(EnSokMeasurement).
        /// </summary>
        private struct POrg
        {
            public double Ha;
            public double Hd;
            public double Vd;
        }

        private POrg _org;

        private CogoPlan.BasePlane _basePlane;

        #region メソッド 遠隔点計算に必要なデータ作成
        /// <summary>
        /// 1点から基準を作成する
        /// </summary>
        /// <param name="enSokPoint">基準点</param>
        /// <returns>成功した場合 true</returns>
        public bool GeneratePlane(EnSokPoint enSokPoint)
        {
            _isPlane1Ready = false;
            _isPlane2Ready = false;

            _uadPo = new CogoAngDist
            {
                Ha = enSokPoint.Ha,
                Va = enSokPoint.Va,
                Sd = enSokPoint.Sd
            };

            // Only a successful SetBase marks the one-point base ready, and a failure leaves both
            // flags false.
            if (!SetBase(_uadPo))
                return false;

            _isPlane1Ready = true;

            return true;
        }

        /// <summary>
        /// 2点から基準プレーンを作成する
        /// </summary>
        /// <param name="enSokPoint1">基準点1</param>
        /// <param name="enSokPoint2">基準点2</param>
        /// <returns>成功した場合 true</returns>
        public bool GeneratePlane(EnSokPoint enSokPoint1, EnSokPoint enSokPoint2)
        {
            _isPlane1Ready = false;
            _isPlane2Ready = false;

            _ucdPt = new Xyz[2];

            var point = new Xyz(0, 0, 0);
            _ucdPt[0] = Cogoline.AngDistToCoord(point, enSokPoint1);
            _ucdPt[1] = Cogoline.AngDistToCoord(point, enSokPoint2);

            if (!CogoPlan.Set2ptBasePlane(_ucdPt[0], _ucdPt[1], out _basePlane))
                return false;

            _isPlane2Ready = true;

            return true;
        }
        #endregion //--+--メソッド

        #region メソッド 遠隔点計算
        /// <summary>
        /// 遠隔点を計算する
        /// </summary>
        /// <param name="enSokMeasurement">計測データ</param>
        /// <param name="hight">高さ</param>
        /// <returns>計算結果</returns>
        public EnSokResult Compute(EnSokMeasurement enSokMeasurement, double hight)
        {
            if (enSokMeasurement == null || !enSokMeasurement.Ha.IsValid() || !enSokMeasurement.Va.IsValid())
                return null;

            enSokMeasurement.ToCogoAng();
            // At most one flag can be true; with no ready base the result is null.
            if (_isPlane1Ready)
            {
                var xyz = this.Calc(enSokMeasurement);
                if (xyz != null)
                    return new EnSokResult(xyz.X, xyz.Z + hight);
            }
            else if (_isPlane2Ready)
            {
                var xyz = this.Calc(enSokMeasurement, new Xyz(0, 0, 0));
                if (xyz != null)
                    return new EnSokResult(xyz.X, xyz.Z + hight);
            }

            return null;
        }
        #endregion

        #region メソッド ローカルメソッド
        private bool SetBase(CogoAngDist puadPo)
        {
            _org = new POrg();

            // Angles become integers from RadToDeg16, wrapped modulo 20736000. When the folded
            // vertical value is 10368000 or more, the horizontal angle turns by 10368000 and the
            // vertical value is mirrored, so later steps see values up to 10368000.
            long lva = (puadPo.Va.RadToDeg16() + 20736000L) % 20736000L;

            if (lva < 10368000l)
            {
                _org.Ha = puadPo.Ha;
            }
            else
            {
                _org.Ha = ((puadPo.Ha.RadToDeg16() + 10368000L) % 20736000L).Deg16ToRad();
                lva = 20736000L - lva;
            }

            // The sum is masked down to a multiple of 32 and rejected when it lands on a multiple
            // of 10368000. This refuses vertical values within about 16 units of 0 or 10368000: 16
            // fails and 17 passes.
            if ((lva + 0x0000000f + 20736000L & 0xffffffe0L) % 10368000L == 0L)
                return false;

            double sinVa = Math.Sin(lva.Deg16ToRad());
            double tanVa = Math.Tan((5184000L - lva).Deg16ToRad());

            // Hd is Sd times the sine of the folded vertical value, and Vd is Hd times the tangent
            // of 5184000 minus it.
            _org.Hd = puadPo.Sd * sinVa;
            _org.Vd = _org.Hd * tanVa;

            return true;
        }

        /// <summary>
        /// The vertical angle first goes through AngUtil.VerticalAngleOffset, then gets the same
        /// folding and boundary rejection as SetBase.
        /// </summary>
        private Xyz Calc(EnSokMeasurement ensok)
        {
            long ha = ensok.Ha.RadToDeg16();
            var puadAv = Melvovex.Calc.AngUtil.VerticalAngleOffset(ensok.Va);
            long va = puadAv.RadToDeg16();

            va = (va + 20736000L) % 20736000L;

            if (va >= 10368000L)
            {
                ha = (ha + 10368000L) % 20736000L;
                va = 20736000L - va;
            }

            if ((va + 0x0000000f + 20736000L & 0xffffffe0L) % 10368000L == 0L)
                return null;

            double tanVa = Math.Tan((5184000L - va).Deg16ToRad());
            double vd = _org.Hd * tanVa - _org.Vd;
            // The horizontal difference from the base direction must be under 5184000 in either
            // direction, or null is returned; px is Hd times its tangent.
            long lhaDif = (ha - _org.Ha.RadToDeg16() + 20736000L) % 20736000L;

            if (((lhaDif <= 10368000L ? lhaDif : 20736000L - (lhaDif)) < 5184000L) == false)
                return null;

            double tanHa = Math.Tan(lhaDif.Deg16ToRad());
            double pz = vd;
            double px = _org.Hd * tanHa;

            return new Xyz(px, 0, pz);
        }

        /// <summary>
        /// 誤差
        /// </summary>
        private const double _CHKMIN = 0.0000005;

        /// <summary>
        /// pucdPi is the instrument position, which Compute passes as the origin, and pucdA and
        /// pucdB are its plan offsets from Pt1.
        /// </summary>
        private Xyz Calc(EnSokMeasurement ensok, Xyz pucdPi)
        {
            double pucdA = pucdPi.X - _basePlane.Pt1.X;
            double pucdB = pucdPi.Y - _basePlane.Pt1.Y;

            if (Math.Abs(pucdA * _basePlane.LineX - pucdB * _basePlane.LineX) < _CHKMIN)
                return null;

            long lha = ensok.Ha.RadToDeg16();
            var puadAv = Melvovex.Calc.AngUtil.VerticalAngleOffset(ensok.Va);
            long lva = puadAv.RadToDeg16();

            lva = (lva + 20736000L) % 20736000L;

            // Only the exact values 0 and 10368000 are rejected here, with no band around them as
            // in SetBase.
            if (lva == 0L || lva == 10368000L)
                return null;

            if (lva >= 10368000L)
            {
                lha = (lha + 10368000L ) % 20736000L;
                lva = 20736000L - lva;
            }

            double ha = lha.Deg16ToRad();
            double sinHa = Math.Sin(ha);
            double cosHa = Math.Cos(ha);

            // At exactly 5184000 tanVa stays 0 and the height term below is skipped, so there is
            // no division by zero.
            double tanVa = 0.0;
            if (lva != 5184000L)
                tanVa = Math.Tan(lva.Deg16ToRad());

            var denominator = _basePlane.Vec.A * sinHa - _basePlane.Vec.B * cosHa;

            // A denominator under _CHKMIN returns null before px and pz divide by it.
            if (Math.Abs(denominator) < _CHKMIN)
                return null;

            double px = (pucdA * sinHa - pucdB * cosHa) / denominator;
            double pz = 0;

            // Height is computed only when Pt1 passes IsValid3D; otherwise pz stays 0.
            if (_basePlane.Pt1.IsValid3D())
            {
                pz = pucdPi.Z - _basePlane.Pt1.Z;
                if (lva != 5184000L)
                    pz += (pucdA * _basePlane.Vec.B - pucdB * _basePlane.Vec.A) / (denominator * tanVa);
            }

            return new Xyz(px, 0, pz);
        }
        #endregion //---メソッド
    } 
    #endregion //---メソッド
}
