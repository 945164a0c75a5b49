using System;

using Melvovex.Calc;
using Melvovex.TotalStation.Calc.CogoCalc;
using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;

namespace Melvovex.TotalStation.Calc.Centering
{
    /// <summary>
    /// 心出し計算: finds the centre of a round object (column, pipe) from a distance reading on
    /// its front face and angle readings on its left and right edges, and sets a vertical plane
    /// through that centre, across the line of sight. The current sight is then measured on that
    /// plane, so the telescope aimed at the axis of the object gives the centre at any height.
    /// With the face reading alone, the plane goes through the face point (radius 0).
    /// </summary>
    public class CenteringModule
    {
        private CogoPlan.BasePlane _basePlane;
        private double _radius;

        /// <summary>
        /// 面のみで基準プレーンを作成する
        /// </summary>
        /// <param name="face">心出し面</param>
        /// <returns>成功した場合 true</returns>
        public bool GeneratePlane(CenteringFace face)
        {
            _basePlane = new CogoPlan.BasePlane();
            _radius = 0.0;
            if (face == null || face.Ha.IsValid() == false || face.Va.IsValid() == false || face.Sd.IsValid() == false)
                return false;

            Xyz point = Cogoline.AngDistToCoord(face);
            return SetPlaneAcrossSight(point, face.Ha);
        }

        /// <summary>
        /// 面と左右の端から中心を求めて基準プレーンを作成する. The edges are tangents from the
        /// instrument, so with the half angle a between them the radius is r = D·sin(a), D being
        /// the plan distance to the centre. The face point lies on the near side of the circle on
        /// the face sight; it fixes D and gives the centre its height.
        /// </summary>
        /// <param name="face">心出し面</param>
        /// <param name="left">左端</param>
        /// <param name="right">右端</param>
        /// <returns>成功した場合 true</returns>
        public bool GeneratePlane(CenteringFace face, CenteringLine left, CenteringLine right)
        {
            _basePlane = new CogoPlan.BasePlane();
            _radius = 0.0;
            if (face == null || face.Ha.IsValid() == false || face.Va.IsValid() == false || face.Sd.IsValid() == false)
                return false;
            if (left == null || left.Ha.IsValid() == false || right == null || right.Ha.IsValid() == false)
                return false;

            // The centre lies on the bisector of the smaller angle between the two edges.
            double from = left.Ha;
            double width = (right.Ha - left.Ha).WholeCircle();
            if (width > Math.PI)
            {
                from = right.Ha;
                width = 2 * Math.PI - width;
            }
            if (width <= 0 || width >= Math.PI)
                return false;

            double half = width / 2;
            double centreHa = (from + half).WholeCircle();

            // Off-centre angle of the face sight; it has to pass between the edges.
            double off = Math.Abs(Math.IEEERemainder(face.Ha - centreHa, 2 * Math.PI));
            if (off > half)
                return false;

            double t = BasicCalc.HorizontalDistance(face.Sd, face.Va);
            double z = BasicCalc.VerticalDistance(face.Sd, face.Va);
            if (t.IsValid() == false || t <= 0)
                return false;

            // The face sight meets the circle at plan distance t:
            // t² − 2·t·D·cos(off) + D²·cos²(a) = 0; its near side is the larger root in D.
            double cosHalf2 = Math.Cos(half) * Math.Cos(half);
            double cosOff = Math.Cos(off);
            double d = t * (cosOff + Math.Sqrt(Math.Max(0.0, cosOff * cosOff - cosHalf2))) / cosHalf2;

            var centre = new Xyz(d * Math.Cos(centreHa), d * Math.Sin(centreHa), z);
            if (SetPlaneAcrossSight(centre, centreHa) == false)
                return false;

            _radius = d * Math.Sin(half);
            return true;
        }

        /// <summary>
        /// 計算: the point where the current sight meets the plane. Null when no plane is set, the
        /// angles are unset, or the sight does not reach the plane.
        /// </summary>
        /// <param name="measurement">心出し計測データ</param>
        public CenteringResult Compute(CenteringMeasurement measurement)
        {
            if (measurement == null || measurement.Ha.IsValid() == false || measurement.Va.IsValid() == false)
                return null;

            var xyz = CogoPlan.Calc2PtPlane(measurement.ToCogoAng(), _basePlane);
            if (xyz == null)
                return null;

            CogoAngDist uadPo;
            if (Cogoline.CoordToAngDist(new Xyz(0, 0, 0), xyz, out uadPo) == false)
                return null;

            // Grade in percent rounded to 3 decimals, as the cornering result gives it.
            double vp = 1e-37;
            if (uadPo.Hd.IsEmpty() == false)
                vp = RndUtil.Numeric(uadPo.Vd / uadPo.Hd * 100, Digit.D3, Rounding.FDFU);

            return new CenteringResult(xyz, uadPo.Ha, uadPo.Va, uadPo.Sd, uadPo.Hd, uadPo.Vd, vp, _radius);
        }

        /// <summary>
        /// The vertical plane through the point, square to the horizontal direction ha.
        /// </summary>
        private bool SetPlaneAcrossSight(Xyz point, double ha)
        {
            if (point == null)
                return false;

            var side = new Xyz(point.X - Math.Sin(ha), point.Y + Math.Cos(ha), point.Z);
            return CogoPlan.Set2ptBasePlane(point, side, out _basePlane);
        }
    }
}
