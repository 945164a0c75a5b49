/*
 * Holds plane coefficients a, b, c, d with a·x + b·y + c·z = d when built through
 * CreateFromPointNormal. CreateNorm gives a unit normal from three points, and
 * CreateFromPointNormal combines it with a point. IntersectLine tests whether segment AB crosses
 * the plane and, if so, interpolates the crossing point from the two endpoint offsets.
 */
using Melvovex;
using Melvovex.Calc;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 仮想平面の物理定義
    /// </summary>
    public class VirtualPlane
    {
        // 一般平面式の係数
        private readonly double _a;
        private readonly double _b;
        private readonly double _c;
        /// <summary>
        /// With CreateFromPointNormal this is normal·p for the point the plane passes through.
        /// </summary>
        private readonly double _d;

        /// <summary>
        /// 新しく初期化された仮想平面インスタンス
        /// </summary>
        public VirtualPlane()
        {
            _a = 0.0;
            _b = 0.0;
            _c = 0.0;
            _d = 0.0;
        }

        /// <summary>
        /// 係数により初期化された仮想平面インスタンス
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="d"></param>
        public VirtualPlane(double a, double b, double c, double d)
        {
            _a = a;
            _b = b;
            _c = c;
            _d = d;
        }

        // 交差判定と交差座標の取得
        public bool IntersectLine(Xyz A, Xyz B, ref Xyz Intersection)
        {
            // 平面の法線(Normal)
            var Norm = new Xyz(_a * _d, _b * _d, _c * _d);
            Norm = RoundUtility.Coordinate(Norm);

            var v1 = new Xyz() { X = Norm.X - A.X, Y = Norm.Y - A.Y, Z = Norm.Z - A.Z };
            var v2 = new Xyz() { X = Norm.X - B.X, Y = Norm.Y - B.Y, Z = Norm.Z - B.Z };
            // Each value is the normal times (Norm − endpoint), where Norm is (a·d, b·d, c·d).
            // That point lies on the plane when (a, b, c) has unit length, so the sign gives the
            // endpoint's side and the size its offset.
            var d1 = v1.X * _a + v1.Y * _b + v1.Z * _c;
            var d2 = v2.X * _a + v2.Y * _b + v2.Z * _c;

            // Offsets within 1e-7 count as on the plane, so rounding noise does not flip a side.
            if (System.Math.Abs(d1) < 0.0000001)
            {
                d1 = 0.0;
            }
            if (System.Math.Abs(d2) < 0.0000001)
            {
                d2 = 0.0;
            }

            bool ret = false;
            // A segment lying in the plane has no single crossing and returns false.
            if (d1 == 0.0 && d2 == 0.0)
            {//両方の端点が平面上
                ret = false;
            }
            else if (((d1 < 0.0 && d2 < 0.0) || (d1 > 0.0 && d2 > 0.0)))
            {//端点が同じ側
                ret = false;
            }
            else if ((d1 >= 0.0 && d2 <= 0.0) || (d1 <= 0.0 && d2 >= 0.0))
            {//端点が異なる側
                ret = true;
            }

            if (ret)
            {
                Xyz v = new Xyz(){X = B.X - A.X, Y = B.Y - A.Y, Z = B.Z - A.Z};
                v = RoundUtility.Coordinate(v);
                // Example: plane z = 1 with A(0,0,0), B(0,0,4) gives d1 = 1 and d2 = −3, so the
                // ratio is 1/4 and the intersection is (0,0,1).
                double ratio = System.Math.Abs(d1) / (System.Math.Abs(d1) + System.Math.Abs(d2));

                // Intersection is written only on success; when false is returned the caller's
                // value is left as it was.
                Intersection.X = A.X + v.X * ratio;
                Intersection.Y = A.Y + v.Y * ratio;
                Intersection.Z = A.Z + v.Z * ratio;
                Intersection = RoundUtility.Coordinate(Intersection);
            }
            return ret;
        }

        // 法線の作り方はGDS通りの作り方（A,B,Cの順番は大事）
        public static Xyz CreateNorm(Xyz A, Xyz B, Xyz C)
        {
            // The result is AB × BC. For A(0,0,0), B(1,0,0), C(1,1,0) this gives (0,0,1), and
            // swapping B and C flips it to (0,0,−1).
            var AB = B - A;
            var BC = C - B;
            var Norm = new Xyz()
            {
                X = AB.Y * BC.Z - AB.Z * BC.Y,
                Y = AB.Z * BC.X - AB.X * BC.Z,
                Z = AB.X * BC.Y - AB.Y * BC.X
            };
            // Three collinear or repeated points give zero length here, and the divisions then
            // yield NaN components.
            var abs = System.Math.Pow(Norm.X * Norm.X + Norm.Y * Norm.Y + Norm.Z * Norm.Z, 0.5);
            Norm.X = Norm.X / abs;
            Norm.Y = Norm.Y / abs;
            Norm.Z = Norm.Z / abs;

            return Norm;
        }

        /// <summary>
        /// 平面の平面式を生成
        /// </summary>
        /// <param name="p"></param>
        /// <param name="norm"></param>
        /// <returns></returns>
        public static VirtualPlane CreateFromPointNormal(Xyz p, Xyz norm)
        {
            // Taking d as the dot product makes the plane pass through p.
            var d = p.X * norm.X + p.Y * norm.Y + p.Z * norm.Z; //!!!Reversed sign
            return new VirtualPlane(norm.X, norm.Y, norm.Z, d);
        }
    }
}
