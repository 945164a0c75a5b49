using Melvovex.Calc;
using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;

namespace Melvovex.TotalStation.Calc.CogoCalc
{
    /// <summary>
    /// Vertical reference planes through two points, and sights from the instrument (at the
    /// origin) onto them.
    /// </summary>
    public static class CogoPlan
    {
        /// <summary>
        /// Horizontal unit vector along the plane: A is its X (north) part, B its Y (east) part.
        /// </summary>
        public struct PlaneVector
        {
            public double A;
            public double B;
        }

        /// <summary>
        /// 基準プレーン: the vertical plane through Pt1 and Pt2. The default value is not Ready.
        /// </summary>
        public struct BasePlane
        {
            public bool Ready { get; internal set; }
            public Xyz Pt1 { get; internal set; }
            public Xyz Pt2 { get; internal set; }
            /// <summary>Direction of the plane, from Pt1 towards Pt2.</summary>
            public PlaneVector Vec { get; internal set; }
            /// <summary>Plan length of Pt1–Pt2, the extent of the plane's local X axis.</summary>
            public double LineX { get; internal set; }
        }

        private const double CHKMIN = 0.0000005;

        /// <summary>
        /// 2点から基準プレーンを作成する. Fails for points without plan coordinates or with the
        /// same plan position, since they span no vertical plane.
        /// </summary>
        public static bool Set2ptBasePlane(Xyz pt1, Xyz pt2, out BasePlane plane)
        {
            plane = new BasePlane();
            if (pt1 == null || pt2 == null || !pt1.IsValid2D() || !pt2.IsValid2D())
                return false;

            double dx = pt2.X - pt1.X;
            double dy = pt2.Y - pt1.Y;
            double length = System.Math.Sqrt(dx * dx + dy * dy);
            if (length < CHKMIN)
                return false;

            plane.Pt1 = pt1;
            plane.Pt2 = pt2;
            plane.Vec = new PlaneVector { A = dx / length, B = dy / length };
            plane.LineX = length;
            plane.Ready = true;
            return true;
        }

        /// <summary>
        /// 視準線と基準プレーンの交点. The sight leaves the instrument at the origin with the given
        /// angles; returns null when the plane is not ready, the sight runs parallel to the plane
        /// or meets it behind the instrument, or the sight is vertical.
        /// </summary>
        public static Xyz Calc2PtPlane(CogoAng ang, BasePlane plane)
        {
            if (ang == null || !plane.Ready || !ang.Ha.IsValid() || !ang.Va.IsValid())
                return null;

            double sinVa = System.Math.Sin(ang.Va);
            if (System.Math.Abs(sinVa) < CHKMIN)
                return null;

            double cosHa = System.Math.Cos(ang.Ha);
            double sinHa = System.Math.Sin(ang.Ha);

            // Plan distance t along the sight to the plane: t·(cos, sin) = Pt1 + u·Vec.
            double denominator = plane.Vec.A * sinHa - plane.Vec.B * cosHa;
            if (System.Math.Abs(denominator) < CHKMIN)
                return null;

            double pucdA = -plane.Pt1.X;
            double pucdB = -plane.Pt1.Y;
            double t = (pucdA * plane.Vec.B - pucdB * plane.Vec.A) / denominator;
            if (t <= 0)
                return null;

            double z = t * System.Math.Cos(ang.Va) / sinVa;
            return new Xyz(t * cosHa, t * sinHa, z);
        }
    }
}
