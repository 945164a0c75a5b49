/*
 * Plane geometry for straight lines and circular arcs: direction angles, distances, parallel
 * offsets, points along an element, intersections, and triangle and polygon areas. The low-level
 * routines (Atan2, Larecsub, Larecall, Cm2en) work on raw doubles, and most move points into a
 * frame aligned with a segment through MtrxData and then map the results back. Linmid, Linmov,
 * Crs4ten, CrsSub, Crs4cir and SetProc build on them; Crs4cir treats an element as straight when
 * its radius is within ZERO and as an arc otherwise, and the sign of a radius picks the side on
 * which the arc centre lies. The public Kouten methods adjust their inputs through RoundUtility,
 * call these routines and pack the results into Kekka objects. The area methods round lengths or
 * coordinates first and read their rounding settings from the RegCalc container held by
 * ProjectManager.
 */
using Melvovex.Calc;
using ProjectSally.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 幾何計算(Geometory Calcration)
    /// </summary>
    public class GeomCalc
    {
        /// <summary>y/xがオーバーフローするときの具合</summary>
        public static readonly double ZERO = 0.0001;
        /// <summary>
        /// Values for the ir arguments. Linmid shrinks the offset radius to |r - w| for IN_R and
        /// uses |r + w| for any other value; Linmov and Crs4cir compare against these values to
        /// choose the sign of the radius.
        /// </summary>
        public static readonly int IN_R = 1;            // 内法半径
        public static readonly int OUT_R = 2;           // 外法半径

        /// <summary>
        /// Common base of the result objects. It has no members of its own.
        /// </summary>
        public class KekkaBase
        {
            public KekkaBase()
            { }
        }
        /// <summary>
        /// Result of KoutenTen4. X and Y hold the intersection only when it exists. The Move fields
        /// are filled only when the matching ABMoved or CDMoved flag is true; otherwise they stay
        /// 0.
        /// </summary>
        public class KekkaTen4 : KekkaBase
        {
            public double X { get; set; } = 0;
            public double Y { get; set; } = 0;
            public bool ABMoved { get; set; } = false;
            public double MoveAX { get; set; } = 0;
            public double MoveAY { get; set; } = 0;
            public double MoveBX { get; set; } = 0;
            public double MoveBY { get; set; } = 0;
            public bool CDMoved { get; set; } = false;
            public double MoveCX { get; set; } = 0;
            public double MoveCY { get; set; } = 0;
            public double MoveDX { get; set; } = 0;
            public double MoveDY { get; set; } = 0;
        }
        /// <summary>
        /// Result of KoutenEn2. Cnt is 0, 1 or 2, and X2/Y2 are written only when Cnt reaches 2.
        /// </summary>
        public class KekkaEn2 : KekkaBase
        {
            public int Cnt { get; set; } = 0;
            public double X1 { get; set; } = 0;
            public double Y1 { get; set; } = 0;
            public double X2 { get; set; } = 0;
            public double Y2 { get; set; } = 0;
        }
        /// <summary>
        /// Result of KoutenSui. Ins says whether IX/IY (the point along the line) were filled, and
        /// Mov says whether MX/MY (the offset point) were filled.
        /// </summary>
        public class KekkaSui : KekkaBase
        {
            public bool Ins { get; set; } = false;
            public double IX { get; set; } = 0;
            public double IY { get; set; } = 0;
            public bool Mov { get; set; } = false;
            public double MX { get; set; } = 0;
            public double MY { get; set; } = 0;
        }
        public class KekkaTen2 : KekkaBase
        {
            public double X { get; set; }
            public double Y { get; set; }
        }
        /// <summary>
        /// Points strictly between A and B. The end points themselves are never added.
        /// </summary>
        public class KekkaNbun : KekkaBase
        {
            public List<Xyz> NBun { get; set; } = new List<Xyz>();
        }
        /// <summary>
        /// Result of KoutenEnsen. With Cnt 1 the second pair is set to NaN; with Cnt 0 every
        /// coordinate stays at its default of 0.
        /// </summary>
        public class KekkaEnsen : KekkaBase
        {
            public int Cnt { get; set; } = 0;
            public double X1 { get; set; } = 0;
            public double Y1 { get; set; } = 0;
            public double X2 { get; set; } = 0;
            public double Y2 { get; set; } = 0;
        }

        /// <summary>
        /// マトリックス演算用アークタンジェント算出サブルーチン
        /// </summary>
        /// <returns>アークタンジェント(0<=ataanの出力値<=2*pai ラジアン)</returns>
        private static double Atan2(double dx, double dy)
        {
            // Returns an angle in the range 0 to just under 2π, measured from the dx axis toward
            // the dy axis.
            Double a = 0;

            // A nearly vertical direction is handled here to avoid dividing by a tiny dx. dy > 0
            // gives π/2, and every other dy, including 0, gives 3π/2.
            if (Math.Abs(dx) < ZERO)
            {
                if (dy > 0)
                    a = Math.PI / 2d;
                else
                    a = 3 * Math.PI / 2d;
            }
            else
            {
                // Math.Atan returns a value in (-π/2, π/2), which is then shifted into the full
                // circle. For dx = -1, dy = 1, atan gives -π/4 and adding π gives 3π/4. For dx =
                // 1, dy = -1, adding 2π gives 7π/4.
                a = Math.Atan(dy / dx);
                if (dx < 0)
                    a = Math.PI + a;
                else if (dy < 0)
                    a = (2 * Math.PI) + a;
            }
            return a;
        }

        /// <summary>
        /// ２点間の距離を求める
        /// </summary>
        public static double CalcDistance(double ax, double ay, double az,
                                         double bx, double by, double bz)
        {
            // Straight-line distance in 3D. Larecsub gives the plane-only distance.
            double dx = ax - bx;
            double dy = ay - by;
            double dz = az - bz;
            return Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2) + Math.Pow(dz, 2));
        }

        /// <summary>
        /// 直線直線計算
        /// </summary>
        /// <param name="ax">点Ａ</param>
        /// <param name="bx">点Ｂ</param>
        /// <param name="l0ab">出力 距離</param>
        /// <param name="a0ab">出力 方向角</param>
        public static void Larecsub(double ax, double ay, double bx, double by, out double l0ab, out double a0ab)
        {
            // The direction comes from Atan2 with dx first, so it runs from A toward B in the 0 to
            // 2π range.
            double dx = bx - ax;
            double dy = by - ay;

            l0ab = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
            a0ab = GeomCalc.Atan2(dx, dy);

            // For coincident points Atan2 would return 3π/2 (dx within ZERO, dy not positive). The
            // direction is forced to 0 instead.
            if (Math.Abs(dx) < ZERO && Math.Abs(dy) < ZERO)
            {
                a0ab = 0;
            }
        }

        /// <summary>
        /// 直線円弧計算
        /// ２点Ａ、Ｂを通り、半径ｒの円弧と線分ＡＢとの間にできる線分の長さと、
        /// 及び、線分ＢＡ、ＡＢとの成す角をラジアンで求める。
        /// </summary>
        /// <param name="ax">点Ａ</param>
        /// <param name="bx">点Ｂ</param>
        /// <param name="r">半径</param>
        /// <param name="s">出力値 線分ＡＰの長さ</param>
        /// <param name="al1">出力値 中心Ｏが左右どちらかを考慮した点Ａの角度</param>
        /// <param name="al2">出力値 中心Ｏが左右どちらかを考慮した点Ｂの角度</param>
        /// <param name="cross">交点の有無フラグ</param>
        public static void Larecall(double ax, double ay, double bx, double by, double r, out double s, out double al1, out double al2, out bool cross)
        {
            // These defaults are what a caller receives when A equals B or no centre is found,
            // apart from the normalisation at the end.
            cross = true;
            al1 = 0;
            al2 = 0;
            s = 0;

            // 点Ａ＝点Ｂの場合はエラー
            if ((Math.Abs(ax - bx) < ZERO) && (Math.Abs(ay - by) < ZERO))
            {
                cross = false;
            }
            else
            {
                double rabs = Math.Abs(r);
                if (rabs < ZERO)
                {   // 直線として扱う
                    // Straight case. s is the chord length, and both angles are the single
                    // direction from A to B.
                    GeomCalc.Larecsub(ax, ay, bx, by, out s, out al1);
                    al2 = al1;
                }
                else
                {   // 直径・中心点これより 円・弧の中心を求める。
                    SayuType t = (r > 0) ? SayuType.L : SayuType.R;
                    double dtheta;

                    // The centre must lie at distance |r| from both A and B, so it is an
                    // intersection of a circle around A and a circle around B. Passing the signed
                    // r for A makes Cm2en mirror its result when r is negative, so the sign
                    // chooses the left or right centre.
                    cross = (GeomCalc.Cm2en(ax, ay, r, bx, by, rabs, out double cx, out double cy) == 0);

                    if (cross)
                    {
                        // 点Ａ～点Ｐ
                        GeomCalc.Larecsub(ax, ay, cx, cy, out s, out al1);
                        // al1 is the direction from A to the centre and al2 the direction from B
                        // to the centre. s is overwritten here, but it is recomputed below as an
                        // arc length.
                        GeomCalc.Larecsub(bx, by, cx, cy, out s, out al2);

                          // ラジアン
                        dtheta = ((r > 0)) ? al2 - al1 : al1 - al2;
                        // dtheta is the central angle from A to B, taken counterclockwise for r >
                        // 0 and in the other order for r < 0. With r = 10, al1 = 0.5 and al2 =
                        // 1.5, dtheta is 1.0 and s becomes 10.
                        dtheta = AngUtil.Normalize(dtheta);

                        s = dtheta * rabs;

                        if (t == SayuType.L)
                        {
                            // A quarter turn of the direction toward the centre is perpendicular
                            // to the radius, so al1 and al2 become the tangent directions at A and
                            // B. The rotation is +π/2 for the left side (r > 0) and -π/2 for the
                            // right side.
                            al1 = al1 + ((2 * Math.PI) / 4d);
                            al2 = al2 + ((2 * Math.PI) / 4d);
                        }
                        else
                        {
                            al1 = al1 - ((2 * Math.PI) / 4d);
                            al2 = al2 - ((2 * Math.PI) / 4d);
                        }
                    }
                }
            }

            // Normalisation runs on every path, including the failure paths where both angles are
            // still 0.
            al1 = AngUtil.Normalize(al1);
            al2 = AngUtil.Normalize(al2);
        }

        #region 共通計算処理
        /// <summary>
        /// 円と円との交点(座標)を算出処理
        /// </summary>
        /// <param name="ax">（円Ａ）円Ａ・中心座標X</param>
        /// <param name="ay">（円Ａ）円Ａ・中心座標Y</param>
        /// <param name="ra">（円Ａ）円Ａ・半径</param>
        /// <param name="bx">（円Ｂ）円Ｂ・中心座標X</param>
        /// <param name="by">（円Ｂ）円Ｂ・中心座標Y</param>
        /// <param name="rb">（円Ｂ）円Ｂ・半径</param>
        /// <param name="px">出力値 座標交点１−X座標</param>
        /// <param name="py">出力値 座標交点１−Y座標</param>
        /// <returns>戻り値 0:正常 1:エラー発生</returns>
        public static int Cm2en(double ax, double ay, double ra, double bx, double by, double rb, out double px, out double py)
        {
            // 座標交点はなかったので0を入れておく
            px = py = 0;
            // Cm2en finds one intersection of two circles. The sign of ra picks which of the two
            // candidates is returned. The return value is 1 when the circles do not meet or the
            // centres coincide, and otherwise the status from MtrxData.Initialize.
            MtrxData matrix = new MtrxData();
            int ret = 0;

            // 点Ａ＝点Ｂの場合はエラー
            if ((Math.Abs(ax - bx) < ZERO) && (Math.Abs(ay - by) < ZERO))
            {
                // With both centres the same, no frame along AB can be built. px and py stay 0.
                ret = 1;
                return ret;
            }
            // 半径絶対値
            double abs_ra = Math.Abs(ra);           // 半径Ａ(中心Ａ)
            double abs_rb = Math.Abs(rb);           // 半径Ｂ(中心Ｂ)
            // Ａ－Ｂの距離
            double lab = Math.Sqrt(Math.Pow(bx - ax, 2) + Math.Pow(by - ay, 2)); // 距離

            // 内外の関係
            if ((lab - (abs_ra + abs_rb) >= ZERO) //交点なしの位置関係かのチェック
                    || (abs_ra - (lab + abs_rb) >= ZERO)
                    || (abs_rb - (lab + abs_ra) >= ZERO))
            {
                // Reached when the centres are farther apart than ra + rb by at least ZERO, or
                // when one circle lies inside the other with a gap of at least ZERO. The outputs
                // stay 0.
                ret = 1;
            }
            else
            {
                // マトリックスデータ初期化 角度回転後にマトリックスを逆にして座標を戻す
                double scale = 1;

                // ret keeps the Initialize status, and that status is what the method finally
                // returns. After the Inverse, the transform maps B into the frame where the
                // formulas below treat A as the origin and B as lying on the x axis at distance
                // bx.
                ret = matrix.Initialize(ax, ay, bx, by, scale);
                // 逆マトリックス
                matrix.Inverse();
                // 座標変換
                matrix.CoordTransform(ref bx, ref by);

                // All three triangle inequalities hold with a margin of ZERO, so the circles cross
                // at two points. Otherwise they only touch.
                if (abs_ra + abs_rb - lab >= ZERO
                    && lab + abs_rb - abs_ra >= ZERO
                    && lab + abs_ra - abs_rb >= ZERO)
                {
                    // This is the station of the common chord, measured along AB. With ra = 5, rb
                    // = 5 and B at local (8, 0): px = (25 - 25 + 64) / 16 = 4, then py = √(25 -
                    // 16) = 3.
                    px = (Math.Pow(ra, 2) - Math.Pow(rb, 2) + Math.Pow(bx, 2)) / bx / 2;
                    py = Math.Sqrt(Math.Pow(ra, 2) - Math.Pow(px, 2));
                }
                else
                {
                    // The circles only touch, so the single point lies on the line of centres
                    // (local y = 0).
                    py = 0;
                    if (Math.Abs(lab - (abs_ra + abs_rb)) < ZERO)
                    {
                        // External touch: the point lies between the centres, ra from A.
                        px = abs_ra;
                    }
                    else if (Math.Abs(abs_ra - (lab + abs_rb)) < ZERO)
                    {
                        // Circle B sits inside circle A and touches it: the point lies beyond B,
                        // on the far side from A.
                        px = bx + abs_rb;
                    }
                    else
                    {
                        // Circle A sits inside circle B: the point lies on the side of A away from
                        // B.
                        px = -abs_ra;

                    }
                }
                // A negative ra selects the mirror intersection below the line of centres.
                // KoutenEn2 relies on this to get the second point by calling again with -ra.
                if (ra < 0)
                {
                    py = -py;
                }

                // 逆マトリックス
                matrix.Inverse();
                // 座標変換
                matrix.CoordTransform(ref px, ref py);
            }
            return ret;
        }

        /// <summary>
        /// 線中割り算出処理
        /// </summary>
        public static void Linmid(double ax, double ay, double bx, double by,
                                  double r, int ir1, double s, double w,
                                  out double px, out double py, out double qx, out double qy, out bool cross)
        {
            // All four outputs stay 0 unless a branch computes them.
            qy = qx = py = px = 0d;;
            cross = true;

            // 始点と終点が同じ場合
            if (Math.Abs(ax - bx) < ZERO && Math.Abs(ay - by) < ZERO)
            {
                //エラー
                cross = false;
            }
            else
            {
                // 直線扱いの場合
                if (Math.Abs(r) < ZERO)
                {
                    // Only cross is used from this call. Here s and w are read in a frame that
                    // runs along AB.
                    GeomCalc.Larecall(ax, ay, bx, by, r, out double ll, out double a1, out double dummy, out cross);

                    // マトリクスデータ
                    double scale;
                    MtrxData MShuuten = new MtrxData();

                    // 指定スケールが倍角になる為１を入力
                    scale = 1;
                    // Without Inverse, the transform maps local coordinates back to the world. A
                    // nonzero Initialize status ends the method with the outputs still 0.
                    if (MShuuten.Initialize(ax, ay, bx, by, scale) != 0)
                        return;
                    // 座標変換
                    px = s;
                    py = 0;
                    qx = s;
                    qy = w;

                    // 座標変換
                    MShuuten.CoordTransform(ref px, ref py);
                    MShuuten.CoordTransform(ref qx, ref qy);
                }
                // 指定半径中割になる場合
                else
                {
                    double r0 = Math.Abs(r);
                    double r1;
                    // Radius of the offset arc. With r = 10 and w = 2, IN_R gives 8 and OUT_R
                    // gives 12. Taking the absolute value keeps the radius positive even if w
                    // exceeds r.
                    if (ir1 == IN_R) { r1 = Math.Abs(r - w); }
                    else { r1 = Math.Abs(r + w); }

                    double cx, cy;
                    // Pick the arc centre on the side matching the sign of r. The -r0 call selects
                    // the mirrored intersection of the two circles.
                    if (r > 0)
                    {
                        cross = (GeomCalc.Cm2en(ax, ay, r0, bx, by, r0, out cx, out cy) == 0);
                    }
                    else
                    {
                        cross = (GeomCalc.Cm2en(ax, ay, -r0, bx, by, r0, out cx, out cy) == 0);
                    }

                    if (cross)
                    {
                        // A zero radius makes Larecall act as Larecsub, so a2 is the direction
                        // from the arc centre to A.
                        GeomCalc.Larecall(cx, cy, ax, ay, 0d, out double ll, out double a2, out double dummy, out cross);

                        // Moving s along the arc turns the angle by s / r0 radians:
                        // counterclockwise for r > 0, clockwise for r < 0. With r0 = 10 and s = 5,
                        // a2 changes by 0.5.
                        a2 = (r > 0) ? a2 + s / r0 : a2 - s / r0;

                        // P lies on the arc itself. Q lies at the same angle on the offset radius
                        // r1, so P and Q share a radial line.
                        px = cx + r0 * Math.Cos(a2);
                        py = cy + r0 * Math.Sin(a2);

                        qx = cx + r1 * Math.Cos(a2);
                        qy = cy + r1 * Math.Sin(a2);
                    }
                }
            }

            return;
        }

        /// <summary>
        /// 線移動算出処理
        /// </summary>
        public static void Linmov(double ax, double ay, double bx, double by,
                                  double r, int ir, double w,
                                  out double pax, out double pay, out double pbx, out double pby, out bool cross)
        {
            // The outputs start at 0, and pay and pby are then set to the offset before the
            // transforms.
            pax = 0;
            pay = 0;
            pbx = 0;
            pby = 0;

            cross = true;

            // 始点と終点が同じ場合
            if (Math.Abs(ax - bx) < ZERO && Math.Abs(ay - by) < ZERO)
            {
                //エラー
                cross = false;
            }
            else
            {
                double left_right_r; //左右指示を考慮した半径

                // An arc with OUT_R flips both the offset and the radius sign. Straight lines, and
                // arcs with any other ir, keep w and r as given.
                if (Math.Abs(r) > ZERO && ir == OUT_R)
                {
                    pay = -w;
                    pby = -w;
                    left_right_r = (-r);
                }
                else
                {
                    pay = w;
                    pby = w;
                    left_right_r = r;
                }

                // 直線交点計算
                GeomCalc.Larecall(ax, ay, bx, by, left_right_r, out double s, out double d, out double e, out cross);

                // d and e are the directions Larecall returns at A and at B. For a straight line
                // both equal the direction of AB; for an arc they are the tangents at each end.
                if (cross)
                {
                    double scale = 1;

                    MtrxData MShuuten = new MtrxData();
                    // This overload builds a frame at A turned to angle d. Transforming local (0,
                    // pay) moves A sideways by the offset, perpendicular to the direction at A.
                    MShuuten.Initialize(ax, ay, d, scale);
                    pax = 0;
                    MShuuten.CoordTransform(ref pax, ref pay);

                    // The same matrix is reinitialised at B with the direction e, so for an arc
                    // each end moves perpendicular to its own tangent.
                    MShuuten.Initialize(bx, by, e, scale);
                    pbx = 0;
                    MShuuten.CoordTransform(ref pbx, ref pby);
                }
            }
        }

        /// <summary>
        /// 線ー線交点計算
        /// </summary>
        public static void Crs4ten(double ax, double ay, double bx, double by,
                                   double cx, double cy, double dx, double dy,
                                   out double px, out double py,
                                   out double lenAP, out double lenCP,
                                   out double a1, out double a2, out bool cross)
        {
            // Outputs stay 0 and cross stays false for degenerate or parallel input.
            px = py = lenAP = lenCP = a1 = a2 = 0;
            cross = false;

            MtrxData matrix = new MtrxData();

            // 始点と終点が同じ場合、直線化できない場合はエラー
            if ((ax == bx && ay == by) || ((cx == dx) && (cy == dy)))
            {
                // This uses an exact equality test, unlike the ZERO tolerance used elsewhere.
                return;
            }

            // マトリックスデータ初期化
            double scale = 1;

            // c is the length of CD. The next call sets ac to the length of AB. The angle output d
            // is only a discard slot.
            GeomCalc.Larecsub(cx, cy, dx, dy, out double c, out double d);
            GeomCalc.Larecsub(ax, ay, bx, by, out double ac, out d);

            // マトリックスデータ初期化
            if (matrix.Initialize(ax, ay, bx, by, scale) != 0)
                return;
            // 逆マトリックス
            matrix.Inverse();
            // 座標変換
            matrix.CoordTransform(ref cx, ref cy);
            // C and D are now in the AB frame, where AB lies on the x axis starting at A.
            matrix.CoordTransform(ref dx, ref dy);

            //cで始まる線分傾き値判別
            if (Math.Abs(dy - cy) > ZERO)
            {
                // If CD changes height in this frame, it is not parallel to AB and must cross it.
                // Parallel input leaves cross false.
                cross = true;   //二直線 交点は存在する

                // x=cx-(dx-cx)*cy/(dy-cy)
                if (Math.Abs(dx - cx) < ZERO)
                    px = cx;
                else
                    px = cx - (dx - cx) * cy / (dy - cy);
                // The crossing lies on AB, which is the local x axis. Example: AB of length 10
                // with local C (5, -5) and D (5, 5) gives px = 5.
                py = 0;

                // aa is the distance from C to P. Then a1 = |px| / ac and a2 = aa / c; in the
                // example both are 5 / 10 = 0.5. a1 is unsigned, so a point behind A gives the
                // same ratio as one ahead of it.
                GeomCalc.Larecsub(cx, cy, px, py, out double aa, out d);

                // 始点から交点までの相対距離、aで始まる線分係数
                if (Math.Abs(px) > ZERO)
                    a1 = Math.Abs(px) / ac;
                else
                    a1 = 0;

                // 始点から交点までの相対距離、cで始まる線分係数
                if (ac > ZERO)
                    a2 = aa / c;
                else
                    a2 = 0;

                // 逆マトリックス
                matrix.Inverse();
                // 座標変換
                matrix.CoordTransform(ref px, ref py);

                // lenAP receives the whole length of AB and lenCP the whole length of CD, not the
                // distances to P. Crs4cir replaces all four values through SetProc.
                lenAP = ac;
                lenCP = c; // ２直線間の（ＡＢに対し）直線距離
            }
        }
        /// <summary>
        /// 線ー円交点計算（サブルーチン）x
        /// </summary>
        public static void CrsSub(double ax, double ay, double bx, double by,
                                double cx, double cy, double dx, double dy,
                                double centerX, double centerY, double r, int ir,
                                out double px, out double py, out bool cross)
        {
            // Intersects the line AB with a circle. When the line cuts the circle twice, the
            // points C and D pick which of the two crossings is returned.
            px = py = 0d;
            cross = true;

            // ＡＢの長さ
            GeomCalc.Larecsub(ax, ay, bx, by, out double labab, out double a0ab);

            // A zero-length AB cannot define a line, so the method reports no crossing.
            if (Math.Abs(labab) < ZERO)
            {
                cross = false;
            }
            else
            {
                // マトリックス演算準備
                MtrxData matrix = new MtrxData();
                // マトリックスデータ初期化
                double scale = 1;
                // A nonzero Initialize status returns early with cross still true and P at 0.
                if (matrix.Initialize(ax, ay, bx, by, scale) != 0)
                    return;

                matrix.Inverse();
                // In the AB frame, centerY is the signed perpendicular distance from the line to
                // the centre.
                matrix.CoordTransform(ref centerX, ref centerY);

                // Tangent line: the single touch point is the foot of the perpendicular, local
                // (centerX, 0).
                if (Math.Abs(Math.Abs(r) - Math.Abs(centerY)) < ZERO)
                {
                    px = centerX;
                }
                else
                {
                    if (Math.Abs(r) - Math.Abs(centerY) >= ZERO)
                    {
                        // py temporarily holds the half chord. With r = 5 and centerY = 3 it is 4,
                        // so the candidates are centerX ± 4.
                        py = Math.Sqrt(Math.Pow(r, 2) - Math.Pow(centerY, 2));

                        // C and D (the arc's defining points) are moved into the same frame so
                        // their positions can decide the choice.
                        matrix.CoordTransform(ref cx, ref cy);
                        matrix.CoordTransform(ref dx, ref dy);

                        // By default the method keeps the candidate that lies toward C along AB.
                        if ((centerX - cx) >= ZERO)
                            px = centerX - py;
                        else
                            px = centerX + py;

                        // 交点を追加
                        if ((cy * dy) < 0)
                        {
                            // When C and D lie on opposite sides of AB, the choice goes by the
                            // sign of r together with the side C is on.
                            if ((r > 0 && cy < 0) || (r < 0 && cy > 0))
                                px = centerX + py;
                            else
                                px = centerX - py;
                        }
                    }
                    else
                    {
                        // The centre is farther from the line than the radius, so the line misses
                        // the circle.
                        cross = false;
                    }
                }
                if (cross)
                {
                    // The second Inverse turns the matrix back to the local-to-world mapping. py
                    // is reset because the chosen point lies on AB, the local x axis.
                    matrix.Inverse();
                    py = 0;
                    matrix.CoordTransform(ref px, ref py);
                }
            }
        }

        /// <summary>
        /// プロック算出処理
        /// </summary>
        public static void SetProc(double ax, double ay, double bx, double by,
                                   double x, double y, double r,
                                   double centerX, double centerY,
                                   out double l, out double a)
        {
            // Locates (x, y) on the element AB. l is the distance from A to the point, and a is
            // that distance as a fraction of the whole element.
            if (Math.Abs(r) < ZERO)
            {
                // 直線
                GeomCalc.Larecsub(ax, ay, x, y, out l, out double a0);
                // l2 is the length of AB; the angle output is discarded.
                GeomCalc.Larecsub(ax, ay, bx, by, out double l2, out a0);

                // Example: l = 3 and l2 = 12 give a = 0.25. Only an exactly zero length takes the
                // 1e14 value.
                if (l2 != 0)
                    a = l / l2;
                else
                    a = 1e14;
           }
            else
            {
                // 円弧
                GeomCalc.Larecsub(centerX, centerY, ax, ay, out double dummy, out double a0);
                // a0, a1 and a2 are the directions from the centre to A, to B and to the point.
                GeomCalc.Larecsub(centerX, centerY, bx, by, out dummy, out double a1);
                GeomCalc.Larecsub(centerX, centerY, x, y, out dummy, out double a2);

                // Angles are measured from A in the arc's sweep direction: counterclockwise for r
                // > 0, clockwise for r < 0.
                if (r > 0)
                {
                    a1 = a1 - a0;
                    a2 = a2 - a0;
                }
                else
                {
                    a1 = a0 - a1;
                    a2 = a0 - a2;
                }

                a1 = AngUtil.Normalize(a1);
                a2 = AngUtil.Normalize(a2);

                // Example: r = 10 with a full sweep a1 = 2 and point angle a2 = 0.5 gives l = 5
                // and a = 0.25.
                l = a2 * Math.Abs(r);
                a = a2 / a1;
            }
        }

        /// <summary>
        /// 線－円弧交点計算
        /// </summary>
        public static void Crs4cir(double ax, double ay, double bx, double by, double r1, int ir1,
                                   double cx, double cy, double dx, double dy, double r2, int ir2,
                                   out double px, out double py,
                                   out double lenAP, out double lenCP,
                                   out double a1, out double a2, out bool cross)
        {
            // Crs4cir intersects two elements, AB with radius r1 and CD with radius r2, each
            // either a straight line or an arc, and reports the crossing and where it sits along
            // each element.
            px = 0;
            py = 0;
            lenAP = 0;
            lenCP = 0;
            a1 = 0;
            a2 = 0;

            double scale;

            cross = true;
            // 直線化不可のエラー
            if ((Math.Abs(ax - bx) < ZERO) && (Math.Abs(ay - by) < ZERO)) cross = false;
            // Either degenerate element sets cross false, which skips all later steps and leaves
            // the outputs at 0.
            if ((Math.Abs(cx - dx) < ZERO) && (Math.Abs(cy - dy) < ZERO)) cross = false;

            double Rabs, Rright;
            // The centres stay at 0 for straight elements. They are read only on the arc paths.
            double ccx = 0.0d, ccy = 0.0d, cdx = 0.0d, cdy = 0.0d;

            // １点目の円弧計算
            if (r1 != 0 && cross)
            {
                // The signed radius passed to Cm2en is +|r1| when r1 > 0 with IN_R or r1 < 0 with
                // OUT_R, and -|r1| otherwise. That sign chooses which of the two possible centres
                // through A and B is used.
                if ((r1 > 0 && ir1 == IN_R) || (r1 < 0 && ir1 == OUT_R))
                    Rright = Math.Abs(r1);
                else
                    Rright = -Math.Abs(r1);

                //左右半径
                Rabs = Math.Abs(r1);
                //円１の中心点
                cross = (GeomCalc.Cm2en(ax, ay, Rright, bx, by, Rabs, out ccx, out ccy) == 0);
            }

            // ２点目の円弧計算
            if (r2 != 0 && cross)
            {
                if ((r2 > 0 && ir2 == IN_R) || (r2 < 0 && ir2 == OUT_R))
                    Rright = Math.Abs(r2);
                else
                    Rright = -Math.Abs(r2);

                Rabs = Math.Abs(r2);
                // Same rule for CD. The centre calculation runs only while cross is still true.
                cross = (GeomCalc.Cm2en(cx, cy, Rright, dx, dy, Rabs, out cdx, out cdy) == 0);
            }

            // Dispatch by element type, treating |r| < ZERO as straight: line–line uses Crs4ten;
            // line–arc and arc–line use CrsSub with the straight element as the line and the arc's
            // centre and radius; arc–arc goes through the common chord below.
            if (cross)
            {
                // 直線(x)-直線(x)
                if (Math.Abs(r1) < ZERO)
                {
                    // 直線(x)-直線(x)
                    if (Math.Abs(r2) < ZERO)
                        GeomCalc.Crs4ten(ax, ay, bx, by, cx, cy, dx, dy, out px, out py, out lenAP, out lenCP, out a1, out a2, out cross);
                    // 直線(x)-直線(o)
                    else
                        GeomCalc.CrsSub(ax, ay, bx, by, cx, cy, dx, dy, cdx, cdy, r2, ir2, out px, out py, out cross);
                }
                else
                {
                    // 直線(o)-直線(x)
                    if (Math.Abs(r2) < ZERO)
                        GeomCalc.CrsSub(cx, cy, dx, dy, ax, ay, bx, by, ccx, ccy, r1, ir1, out px, out py, out cross);
                    // 直線(o)-直線(o)
                    else
                    {
                        // ２円の中心間距離
                        GeomCalc.Larecsub(ccx, ccy, cdx, cdy, out double le, out double a0);
                        // Concentric circles have no common chord, so they are reported as not
                        // crossing.
                        if (Math.Abs(le) < ZERO)
                        {
                            cross = false;
                        }
                        else
                        {
                            // マトリックスデータ
                            MtrxData shuuten = new MtrxData();
                            // 指定スケールが倍角になる為１を入力
                            scale = 1;
                            // Frame from the first centre toward the second. Without Inverse it
                            // maps local values to the world.
                            if (shuuten.Initialize(ccx, ccy, cdx, cdy, scale) != 0)
                                return;

                            // Distance from the first centre along the centre line to the common
                            // chord. With le = 10, r1 = 6 and r2 = 8: (100 + 36 - 64) / 20 = 3.6.
                            double hax = (Math.Pow(le, 2) + Math.Pow(r1, 2) - Math.Pow(r2, 2)) / (2 * le);

                            double eay, ebx, eby;
                            eay = 0;
                            // Local points (hax, 0) and (hax, 1) both lie on the line
                            // perpendicular to the centres at that station, which is the common
                            // chord. After transforming they define that line in world
                            // coordinates.
                            ebx = hax;
                            eby = 1;

                            shuuten.CoordTransform(ref hax, ref eay);
                            shuuten.CoordTransform(ref ebx, ref eby);

                            // The common chord meets arc AB exactly at the two circle
                            // intersections, so CrsSub picks one of them using A and B as its side
                            // reference.
                            GeomCalc.CrsSub(hax, eay, ebx, eby, ax, ay, bx, by, ccx, ccy, r1, ir1, out px, out py, out cross);
                        }
                    }
                }
            }

            if (cross)
            {
                // These calls overwrite any lengths from Crs4ten: lenAP and a1 locate P along AB,
                // and lenCP and a2 locate P along CD.
                GeomCalc.SetProc(ax, ay, bx, by, px, py, r1, ccx, ccy, out lenAP, out a1);
                GeomCalc.SetProc(cx, cy, dx, dy, px, py, r2, cdx, cdy, out lenCP, out a2);
            }
        }

        #endregion

        #region 交点計算

        /// <summary>
        /// 四点による交点
        /// </summary>
        /// <param name="ax">Ａ点X座標</param>
        /// <param name="ay">Ａ点Ｙ座標</param>
        /// <param name="bx">Ｂ点X座標</param>
        /// <param name="by">Ｂ点Ｙ座標</param>
        /// <param name="isLeft1">線分ＡＢ移動方向が左の場合True</param>
        /// <param name="width1">ＡＢ移動量</param>
        /// <param name="cx">Ｃ点X座標</param>
        /// <param name="cy">Ｃ点Ｙ座標</param>
        /// <param name="dx">Ｄ点X座標</param>
        /// <param name="dy">Ｄ点Ｙ座標</param>
        /// <param name="isLeft2">線分ＣＤ移動方向が左の場合True</param>
        /// <param name="width2">ＣＤ移動量</param>
        /// <param name="kekka">(out)交点計算結果</param>
        /// <returns>true:交点有り / false:交点無し</returns>
        public static bool KoutenTen4(double ax, double ay, double bx, double by, bool isLeft1, double width1,
                                      double cx, double cy, double dx, double dy, bool isLeft2, double width2,
                                      out KekkaTen4 kekka)
        {
            // Without a crossing, kekka keeps X and Y at 0.
            kekka = new KekkaTen4();

            // 座標点配置による交点算出計算
            Xyz xyz = RoundUtility.CoordinateWithRegCalc(ax, ay);
            // All four points go through the same coordinate adjustment before any geometry is
            // done.
            ax = xyz.X;
            ay = xyz.Y;
            xyz = RoundUtility.CoordinateWithRegCalc(bx, by);
            bx = xyz.X;
            by = xyz.Y;
            xyz = RoundUtility.CoordinateWithRegCalc(cx, cy);
            cx = xyz.X;
            cy = xyz.Y;
            xyz = RoundUtility.CoordinateWithRegCalc(dx, dy);
            dx = xyz.X;
            dy = xyz.Y;

            // 交点判定
            bool cross = false;

            // Ａ－Ｂ平行線作成
            if (Math.Abs(width1) > GeomCalc.ZERO)
            {
                kekka.ABMoved = true;
                // The offset is rounded through RoundUtility.Distance before use.
                width1 = RoundUtility.Distance(width1);

                // Radius 0 with IN_R makes this a straight parallel shift, and isLeft negates the
                // width. Reusing ax..by as out targets works because Linmov received them as value
                // parameters before writing its outputs.
                GeomCalc.Linmov(ax, ay, bx, by, 0d, GeomCalc.IN_R, isLeft1 ? -width1 : width1,
                                out ax, out ay, out bx, out by, out cross);

                // The shifted end points are kept so the caller can show the moved line.
                kekka.MoveAX = ax;
                kekka.MoveAY = ay;
                kekka.MoveBX = bx;
                kekka.MoveBY = by;
            }
            else
            {
                kekka.ABMoved = false;
            }

            // Ｃ－Ｄ平行線作成
            if (Math.Abs(width2) > GeomCalc.ZERO)
            {
                kekka.CDMoved = true;
                width2 = RoundUtility.Distance(width2);

                // Same shift for CD. Its cross result is replaced by the Crs4ten call below.
                GeomCalc.Linmov(cx, cy, dx, dy, 0d, GeomCalc.IN_R, isLeft2 ? -width2 : width2,
                                out cx, out cy, out dx, out dy, out cross);

                kekka.MoveCX = cx;
                kekka.MoveCY = cy;
                kekka.MoveDX = dx;
                kekka.MoveDY = dy;
            }
            else
            {
                kekka.CDMoved = false;
            }

            // Intersects the lines as shifted. A line whose width was within ZERO keeps its
            // adjusted original points.
            GeomCalc.Crs4ten(ax, ay, bx, by, cx, cy, dx, dy,
                             out double px, out double py, out double lenAP, out double lenCP,
                             out double a1, out double a2, out cross);

            if (cross)
            {
                // The intersection is adjusted the same way as the inputs.
                xyz = RoundUtility.CoordinateWithRegCalc(px, py);
                kekka.X = xyz.X;
                kekka.Y = xyz.Y;
            }

            // Returns false for parallel or degenerate lines, as decided by Crs4ten.
            return cross;
        }

        /// <summary>
        /// 円と円による交点
        /// </summary>
        /// <param name="ax">円Ａ 中心点Ｘ座標</param>
        /// <param name="ay">円Ａ 中心点Ｙ座標</param>
        /// <param name="ra">円Ａ 半径</param>
        /// <param name="bx">円Ｂ 中心点Ｘ座標</param>
        /// <param name="by">円Ｂ 中心点Ｙ座標</param>
        /// <param name="rb">円Ｂ 半径</param>
        /// <param name="kekka">(out)交点計算結果</param>
        /// <returns>true:交点有り / false:交点無し</returns>
        public static bool KoutenEn2(double ax, double ay, double ra, double bx, double by, double rb,
                                     out KekkaEn2 kekka)
        {
            kekka = new KekkaEn2();
            // Radii are rounded before the centres are adjusted and before any intersection is
            // computed.
            ra = RoundUtility.Distance(ra);
            rb = RoundUtility.Distance(rb);

            // 座標点配置による交点算出計算
            Xyz xyz = RoundUtility.CoordinateWithRegCalc(ax, ay);
            ax = xyz.X;
            ay = xyz.Y;
            xyz = RoundUtility.CoordinateWithRegCalc(bx, by);
            bx = xyz.X;
            by = xyz.Y;

            // The first call uses ra as given, so Cm2en returns the intersection on the positive-y
            // side of the local frame when ra is positive.
            bool chkAns = (GeomCalc.Cm2en(ax, ay, ra, bx, by, rb, out double px, out double py) == 0);

            if (chkAns == false)
            {
                // The circles do not meet, or the centres coincide.
                kekka.Cnt = 0;
                return false;
            }
            else
            {
                xyz = RoundUtility.CoordinateWithRegCalc(px, py);
                kekka.X1 = xyz.X;
                kekka.Y1 = xyz.Y;

                kekka.Cnt = 1;
                double dist = Math.Sqrt(Math.Pow(ax - bx, 2) + Math.Pow(ay - by, 2));
                // External touching gives only one point, so the second call is skipped. The test
                // uses the rounded signed radii.
                if (Math.Abs(dist - (ra + rb)) < GeomCalc.ZERO)
                {
                    //誤差距離により交点１および直線座標を返却する
                    return true;
                }

                // Negating ra makes Cm2en return the mirror-image intersection.
                chkAns = (GeomCalc.Cm2en(ax, ay, -ra, bx, by, rb, out px, out py) == 0);

                if (chkAns == false)
                {
                    // The first point stays valid, and Cnt remains 1.
                    return true;
                }

                xyz = RoundUtility.CoordinateWithRegCalc(px, py);
                kekka.X2 = xyz.X;
                kekka.Y2 = xyz.Y;

                kekka.Cnt = 2;
            }

            return true;
        }

        /// <summary>
        /// 直線上の指定長さ位置と平行補正による点
        /// </summary>
        /// <param name="ax">直線Ａ Ａ点Ｘ座標</param>
        /// <param name="ay">直線Ａ Ａ点Ｙ座標</param>
        /// <param name="bx">直線Ａ Ｂ点Ｘ座標</param>
        /// <param name="by">直線Ａ Ｂ点Ｙ座標</param>
        /// <param name="forward">作図方向が前進ならtrue</param>
        /// <param name="len">Ａ点からの作図長さ</param>
        /// <param name="isLeft">平行補正の進行方向が左ならtrue</param>
        /// <param name="width">平行補正量</param>
        /// <param name="kekka">(out)交点計算結果</param>
        /// <returns>true:交点有り / false:交点無し</returns>
        public static bool KoutenSui(double ax, double ay, double bx, double by,
                                     bool forward, double len, bool isLeft, double width,
                                     out KekkaSui kekka)
        {
            // Finds the point len along AB and a point offset sideways from it by width.
            kekka = new KekkaSui();

            // 座標点配置による交点算出計算
            Xyz xyz = RoundUtility.CoordinateWithRegCalc(ax, ay);
            ax = xyz.X;
            ay = xyz.Y;
            xyz = RoundUtility.CoordinateWithRegCalc(bx, by);
            bx = xyz.X;
            by = xyz.Y;

            if (Math.Abs(len) > GeomCalc.ZERO)
            {
                kekka.Ins = true;
                // A length within ZERO is treated as 0 and leaves Ins false; otherwise the length
                // is rounded.
                len = RoundUtility.Distance(len);
            }
            else
            {
                kekka.Ins = false;
                len = 0;
            }

            // The same rule decides Mov and rounds the width.
            if (Math.Abs(width) > GeomCalc.ZERO)
            {
                kekka.Mov = true;
                width = RoundUtility.Distance(width);
            }
            else
            {
                kekka.Mov = false;
                width = 0;
            }

            bool cross;
            // Radius 0 makes Linmid work on the straight line. forward negates len when false, so
            // the station lies behind A, and isLeft negates the width.
            GeomCalc.Linmid(ax, ay, bx, by, 0, GeomCalc.IN_R, forward ? len : -len, isLeft ? -width : width,
                            out double ix, out double iy, out double mx, out double my, out cross);
            if (cross)
            {
                // Each point is stored only when its flag is set. With a zero length but a nonzero
                // width, M is offset from A itself.
                if (kekka.Ins)
                {
                    xyz = RoundUtility.CoordinateWithRegCalc(ix, iy);
                    kekka.IX = xyz.X;
                    kekka.IY = xyz.Y;
                }
                if (kekka.Mov)
                {
                    xyz = RoundUtility.CoordinateWithRegCalc(mx, my);
                    kekka.MX = xyz.X;
                    kekka.MY = xyz.Y;
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 方向角による交点計算
        /// </summary>
        /// <param name="ax">Ａ点Ｘ座標</param>
        /// <param name="ay">Ａ点Ｙ座標</param>
        /// <param name="dmsAngA">度分秒表記の方向角Ａ ※北基準の右回り</param>
        /// <param name="bx">Ｂ点Ｘ座標</param>
        /// <param name="by">Ｂ点Ｙ座標</param>
        /// <param name="dmsAngB">度分秒表記の方向角Ｂ ※北基準の右回り</param>
        /// <param name="kekka">(out)交点計算結果</param>
        /// <returns>true:交点有り / false:交点無し</returns>
        public static bool KoutenTen2(double ax, double ay, double dmsAngA, double bx, double by, double dmsAngB,
                                      out KekkaTen2 kekka)
        {
            kekka = new KekkaTen2();

            // Equal angles give parallel lines. Opposite directions pass this test, but Crs4ten
            // then finds them parallel and returns false.
            if (Math.Abs(dmsAngA - dmsAngB) < GeomCalc.ZERO) return false;

            // 座標点配置による交点算出計算
            Xyz xyz = RoundUtility.CoordinateWithRegCalc(ax, ay);
            ax = xyz.X;
            ay = xyz.Y;
            xyz = RoundUtility.CoordinateWithRegCalc(bx, by);
            bx = xyz.X;
            by = xyz.Y;

            // Both angles are converted from degree-minute-second form to radians without
            // rounding.
            double radA = AngUtil.DmsToRadNoRound(dmsAngA);
            double radB = AngUtil.DmsToRadNoRound(dmsAngB);
            // C and D lie one unit from A and B along each angle. Cos goes to X and sin to Y, so
            // the angle is measured from the X axis toward the Y axis.
            double cx = ax + Math.Cos(radA);
            double cy = ay + Math.Sin(radA);
            double dx = bx + Math.Cos(radB);
            double dy = by + Math.Sin(radB);

            bool cross;
            // Only the intersection point is used; the lengths and ratios go to a discarded
            // variable.
            GeomCalc.Crs4ten(ax, ay, cx, cy, bx, by, dx, dy,
                             out double px, out double py, out double dummy, out dummy,
                             out dummy, out dummy, out cross);
            if (cross)
            {
                // 小数点調整
                xyz = RoundUtility.CoordinateWithRegCalc(px, py);
                kekka.X = xyz.X;
                kekka.Y = xyz.Y;
            }

            return cross;
        }

        /// <summary>
        /// N分算出
        /// </summary>
        /// <param name="ax">Ａ点Ｘ座標</param>
        /// <param name="ay">Ａ点Ｙ座標</param>
        /// <param name="bx">Ｂ点Ｘ座標</param>
        /// <param name="by">Ｂ点Ｙ座標</param>
        /// <param name="cnt">ＡＢを等分に分ける数</param>
        /// <param name="kekka">(out)交点計算結果</param>
        public static bool KoutenNbun(double ax, double ay, double bx, double by, int cnt,
                                      out KekkaNbun kekka)
        {
            // Finds the points that divide AB into cnt equal parts.
            kekka = new KekkaNbun();
            // 座標点配置による交点算出計算
            Xyz xyz = RoundUtility.CoordinateWithRegCalc(ax, ay);
            ax = xyz.X;
            ay = xyz.Y;
            xyz = RoundUtility.CoordinateWithRegCalc(bx, by);
            bx = xyz.X;
            by = xyz.Y;

            // Step between neighbouring division points. A(0,0), B(8,0) with cnt = 4 gives a step
            // of (2,0).
            double x = (bx - ax);
            double y = (by - ay);
            x = x / cnt;
            y = y / cnt;

            // The list is already new, so this only guarantees it starts empty.
            kekka.NBun.Clear();

            // Only the cnt - 1 interior points are added; the example gives (2,0), (4,0) and
            // (6,0). A cnt of 1 or less adds nothing, and double division by zero does not throw.
            for (int i = 0; i < cnt - 1; i++)
            {
                double x1 = ax + x * (i + 1);
                double y1 = ay + y * (i + 1);

                xyz = RoundUtility.CoordinateWithRegCalc(x1, y1);
                kekka.NBun.Add(new Xyz(xyz.X, xyz.Y));
            }

            // Returns true in every case, even when no points were added.
            return true;
        }

        /// <summary>
        /// 円と線による交点(２直線、１円の交点になる場合がある)
        /// </summary>
        /// <param name="centerX">円中心点Ｘ</param>
        /// <param name="centerY">円中心点Ｙ</param>
        /// <param name="rc">円半径</param>
        /// <param name="ax">直線Ａ Ａ点Ｘ</param>
        /// <param name="ay">直線Ａ Ａ点Ｙ</param>
        /// <param name="bx">直線Ａ Ｂ点Ｘ</param>
        /// <param name="by">直線Ａ Ｂ点Ｙ</param>
        /// <param name="kekka">(out)交点計算結果</param>
        /// <returns>true:交点有り / false:交点無し</returns>
        public static bool KoutenEnsen(double centerX, double centerY, double rc,
                                       double ax, double ay, double bx, double by,
                                       out KekkaEnsen kekka)
        {
            kekka = new KekkaEnsen();
            // The radius is rounded before the centre and line points are adjusted.
            rc = RoundUtility.Distance(rc);

            // 座標点配置による交点算出計算
            Xyz xyz = RoundUtility.CoordinateWithRegCalc(centerX, centerY);
            centerX = xyz.X;
            centerY = xyz.Y;
            xyz = RoundUtility.CoordinateWithRegCalc(ax, ay);
            ax = xyz.X;
            ay = xyz.Y;
            xyz = RoundUtility.CoordinateWithRegCalc(bx, by);
            bx = xyz.X;
            by = xyz.Y;

            // index counts the crossings found and is also the slot the next one is written into.
            int index = 0;
            double[] oX = new double[2];
            double[] oY = new double[2];
            bool ansKt;
            // The circle is split into two half arcs between its lowest and highest points (centre
            // ± rc on Y). Those points are a diameter apart, so Crs4cir's centre step lands on the
            // circle's own centre. The line is straight (radius 0).
            GeomCalc.Crs4cir(ax, ay, bx, by, 0.0d, GeomCalc.IN_R,
                             centerX, centerY - rc, centerX, centerY + rc, rc, GeomCalc.OUT_R,
                             out oX[index], out oY[index], out double dummy1, out double dummy2,
                             out double dummy3, out double dummy4, out ansKt);
            // A miss leaves index at 0, so the second call overwrites slot 0 instead of slot 1.
            if (ansKt == true) index++;

            // The same half arc traversed in the opposite order, so CrsSub's choice rules select
            // the other crossing.
            GeomCalc.Crs4cir(ax, ay, bx, by, 0.0d, GeomCalc.IN_R,
                             centerX, centerY + rc, centerX, centerY - rc, rc, GeomCalc.OUT_R,
                             out oX[index], out oY[index], out dummy1, out dummy2,
                             out dummy3, out dummy4, out ansKt);
            if (ansKt == true) index++;

            // 交点座標の取得
            if (index == 2)
            {
                // 交点が１つの場合はapX1,apY1に入っているので交点が無い方、交点１つのみと判断する。
                if (Math.Abs(oX[0] - oX[1]) < GeomCalc.ZERO &&
                    Math.Abs(oY[0] - oY[1]) < GeomCalc.ZERO)
                    index = 1;
            }
            // Two nearly equal points collapse into one, such as when the line is tangent.
            kekka.Cnt = index;

            switch (index)
            {
                case 0:
                default:
                    break;

                // One crossing: the unused second pair is marked NaN.
                case 1:
                    xyz = RoundUtility.CoordinateWithRegCalc(oX[0], oY[0]);
                    kekka.X1 = xyz.X;
                    kekka.Y1 = xyz.Y;
                    kekka.X2 = double.NaN;
                    kekka.Y2 = double.NaN;
                    break;

                // Two crossings, each adjusted separately.
                case 2:
                    Xyz xyz1 = RoundUtility.CoordinateWithRegCalc(oX[0], oY[0]);
                    Xyz xyz2 = RoundUtility.CoordinateWithRegCalc(oX[1], oY[1]);
                    kekka.X1 = xyz1.X;
                    kekka.Y1 = xyz1.Y;
                    kekka.X2 = xyz2.X;
                    kekka.Y2 = xyz2.Y;
                    break;
            }

            // True when at least one crossing was found.
            return ((index > 0) ? true : false);
        }
        #endregion

        #region 面積計算

        /// <summary>
        /// ヘロンの公式(平面)
        /// </summary>
        /// <param name="henA">辺の長さＡ</param>
        /// <param name="henB">辺の長さＢ</param>
        /// <param name="henC">辺の長さＣ</param>
        /// <returns>平面面積</returns>
        public static double MensekiHeron(double henA, double henB, double henC)
        {
            // 計算前端数処理
            henA = RoundUtility.Distance(henA);
            // Sides are rounded first, so the area uses the same lengths that are shown elsewhere.
            henB = RoundUtility.Distance(henB);
            henC = RoundUtility.Distance(henC);

            // Heron's formula with the half perimeter. Sides 3, 4 and 5 give s = 6 and √(6·3·2·1)
            // = 6. Side lengths that cannot form a triangle make the product negative, and
            // Math.Sqrt then returns NaN.
            double sHensu = (henA + henB + henC)/ 2.0;
            return Math.Sqrt((sHensu * (sHensu - henA) * (sHensu - henB) * (sHensu - henC)));
        }

        /// <summary>
        /// ヘロンの公式(3D)
        /// 小数点指定に合せた座標に変換して、面積を算出する。
        /// </summary>
        /// <param name="ptA">座標Ａ</param>
        /// <param name="ptB">座標Ｂ</param>
        /// <param name="ptC">座標Ｃ</param>
        /// <returns>3D面積</returns>
        public static double Menseki3DZahyo(Xyz ptA, Xyz ptB, Xyz ptC)
        {
            //座標を小数点調整する
            ptA = RoundUtility.CoordinateWithRegCalc(ptA);
            // The points are adjusted before any length is measured.
            ptB = RoundUtility.CoordinateWithRegCalc(ptB);
            ptC = RoundUtility.CoordinateWithRegCalc(ptC);

            // 線分の長さを計算し、辺を求める
            double dummy;
            // Larecsub uses only X and Y, so these are the plan lengths of each side.
            GeomCalc.Larecsub(ptA.X, ptA.Y, ptB.X, ptB.Y, out double henA, out dummy);
            GeomCalc.Larecsub(ptB.X, ptB.Y, ptC.X, ptC.Y, out double henB, out dummy);
            GeomCalc.Larecsub(ptC.X, ptC.Y, ptA.X, ptA.Y, out double henC, out dummy);

            // 計算前端数処理
            henA = RoundUtility.Distance(henA);
            // The plan lengths are rounded before the height difference is added in.
            henB = RoundUtility.Distance(henB);
            henC = RoundUtility.Distance(henC);

            // 辺の長さを求める
            double z1 = ptA.Z - ptB.Z;
            // Height differences along each side, in the same A→B, B→C, C→A order as the plan
            // lengths.
            double z2 = ptB.Z - ptC.Z;
            double z3 = ptC.Z - ptA.Z;

            // Each true side length comes from its plan length and height difference by
            // Pythagoras, and Heron's formula then gives the sloped area.
            double a = Math.Sqrt(Math.Pow(z1, 2) + Math.Pow(henA, 2));
            double b = Math.Sqrt(Math.Pow(z2, 2) + Math.Pow(henB, 2));
            double c = Math.Sqrt(Math.Pow(z3, 2) + Math.Pow(henC, 2));

            // ヘロンの公式により面積を求める
            return ((MensekiHeron(a, b, c)));
        }

        /// <summary>
        /// 梅積(座標配列から、面積を求める)
        /// [梅積]：（三角形３頂点座標のX値たすきがけの差の絶対値×0.5）
        /// </summary>
        /// <param name="pt1">座標１</param>
        /// <param name="pt2">座標２</param>
        /// <param name="pt3">座標３</param>
        /// <returns>梅積</returns>
        private static double MensekiBaiseki(Xyz pt1, Xyz pt2, Xyz pt3)
        {
            //座標を小数点調整する
            pt1 = RoundUtility.CoordinateWithRegCalc(pt1);
            // One term of the coordinate area sum: Y of the middle point times the X change from
            // the first point to the third.
            pt2 = RoundUtility.CoordinateWithRegCalc(pt2);
            pt3 = RoundUtility.CoordinateWithRegCalc(pt3);

            //梅積
            double hab = pt2.X - pt1.X;
            double hbc = pt3.X - pt2.X;

            // hab + hbc reduces to pt3.X - pt1.X.
            double sum = hab + hbc;
            return pt2.Y * sum;
        }

        /// <summary>
        /// 梅積(座標配列から、面積を求める)
        /// 3ポイント以下は面積を求めない
        /// [梅積]：（三角形３頂点座標のX値たすきがけの差の絶対値×0.5）
        /// </summary>
        /// <param name="zahyoList">座標から加算する</param>
        /// <param name="baiseki">(out) 梅積</param>
        /// <param name="menseki">(out) 数値正しく丸められた面積</param>
        public static void MensekiZahyoList(List<Xyz> zahyoList,out double baiseki, out double menseki )
        {
            // Both outputs stay 0 for fewer than three distinct points.
            baiseki = 0;
            menseki = 0;

            //3ポイント以下は面積を求めない
            if (zahyoList.Count < 3)
                return;

            //存在する始点と終点が同じなら終点を取り除く
            if (zahyoList.First().Equals2D(zahyoList.Last()))
                zahyoList.RemoveAt(zahyoList.Count - 1);

            //3ポイント以下は面積を求めない
            if (zahyoList.Count < 3)
                return;

            // 面積計算
            // [括弧内計算]：Σ{i=1～5}[梅積(Xi-Xi+1)×(Yi+Yi+1)]
            double dblSum = 0.0;
            // Points are treated as a closed ring. Note that the caller's list loses a repeated
            // closing point, because RemoveAt acts on the list passed in.
            int intCount = zahyoList.Count;

            for (int i = 0; i < intCount; i++)
            {
                Xyz p1 = zahyoList[i];
                Xyz p2, p3;

                // The last two terms wrap around to the start of the list, so every point serves
                // once as the middle point.
                if (i == intCount - 2)
                {
                    p2 = zahyoList[i + 1];
                    p3 = zahyoList[0];
                }
                else if (i == intCount - 1)
                {
                    p2 = zahyoList[0];
                    p3 = zahyoList[1];
                }
                else
                {
                    p2 = zahyoList[i + 1];
                    p3 = zahyoList[i + 2];
                }
                // The sum equals twice the signed area. For the square (0,0), (1,0), (1,1), (0,1)
                // the terms are 0, -1, -1 and 0, so the sum is -2 and the area is 1.
                dblSum += MensekiBaiseki(p1, p2, p3);
            }

            // 面積計算
            // [括弧内計算 + 括弧外計算]
            double dblArea = RoundDoubleArea(dblSum);
            // The doubled area is rounded first, and then the halved area is rounded again with
            // its own settings.
            double sqMenseki = dblArea / 2.0;

            sqMenseki = RoundArea(sqMenseki);

            // The absolute values make the results independent of whether the points run clockwise
            // or counterclockwise.
            baiseki = Math.Abs(dblArea);
            menseki = Math.Abs(sqMenseki);
        }

        /// <summary>
        /// 面積換算丸め
        /// </summary>
        /// <param name="area">計算結果値</param>
        /// <returns>丸め後値</returns>
        public static double RoundArea(double area)
        {
            // Digit and decimal settings come from the shared RegCalc container.
            RegCalc cal = ProjectManager.GetContainer<RegCalc>();
            return RndUtil.Numeric(area, cal.AreaDigit, cal.AreaDecimal);
        }

        /// <summary>
        /// 倍積丸め
        /// </summary>
        /// <param name="dblArea">計算結果値</param>
        /// <returns>倍積丸め値</returns>
        public static double RoundDoubleArea(double dblArea)
        {
            // Uses the separate fold-area settings that apply to the doubled area.
            RegCalc cal = ProjectManager.GetContainer<RegCalc>();
            return RndUtil.Numeric(dblArea, cal.FoldAreaDigit, cal.FoldAreaDecimal);
        }
        /// <summary>
        /// 監査表の面積表示控の丸め指示を文字列フォーマットで取得
        /// </summary>
        public static string RoundAreaFormat()
        {
            // Format string built from the area digit setting only.
            RegCalc cal = ProjectManager.GetContainer<RegCalc>();
            return RoundUtility.GetFormat(cal.AreaDigit);
        }
        /// <summary>
        /// 倍積の丸め指示を文字列フォーマットで取得
        /// </summary>
        public static string RoundDoubleArea()
        {
            // This parameterless overload returns a format string, unlike the rounding method of
            // the same name.
            RegCalc cal = ProjectManager.GetContainer<RegCalc>();
            return RoundUtility.GetFormat(cal.FoldAreaDigit);
        }
        #endregion
    }
}
