/*
 * Holds a two-dimensional transform made of a rotation, a uniform scale and a shift.
 * CoordTransform maps (x,y) to ((x·cos − y·sin)·Scale + Xb, (x·sin + y·cos)·Scale + Yb). The
 * rotation is stored as its sine and cosine. Initialize sets the transform from an origin and a
 * direction point or from an explicit angle, Inverse turns it into the reverse mapping in place,
 * and Clone copies it.
 */
using Melvovex.Calc;
using System;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 座標変換クラス
    /// </summary>
    public class MtrxData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MtrxData()
        {
            // With everything zero, including Scale, CoordTransform maps every point to (0,0)
            // until Initialize is called.
            Xb = 0;
            Yb = 0;
            CSin = 0;
            CCos = 0;
            Scale = 0;
        }

        public double Xb { get; set; }
        public double Yb { get; set; }
        public double CSin { get; set; }
        public double CCos { get; set; }
        public double Scale { get; set; }

        /// <summary>
        /// 座標軸行列初期化
        /// </summary>
        /// <param name="xb">原点座標のX座標</param>
        /// <param name="yb">原点座標のY座標</param>
        /// <param name="xe">方向点のX座標</param>
        /// <param name="ye">方向点のY座標</param>
        /// <param name="scale">スケール</param>
        public int Initialize(double xb, double yb, double xe, double ye, double scale)
        {
            // Returns 1 and leaves every field unchanged when the two points coincide within
            // GeomCalc.ZERO or the scale is near zero. Otherwise it returns 0.
            int Stat = 0;
            if ((Math.Abs(xb - xe) < GeomCalc.ZERO && Math.Abs(yb - ye) < GeomCalc.ZERO) ||
                 Math.Abs(scale) < GeomCalc.ZERO)
            {
                Stat = 1;
            }
            else
            {
                // Only the direction angle from the origin to the direction point is used, and the
                // distance is discarded.
                GeomCalc.Larecsub(xb, yb, xe, ye, out _, out var ang);
                Xb = xb;
                Yb = yb;

                //角度を初期化
                if (ang == Math.PI / 2)
                {
                    // Quarter and three-quarter turns get exact values, because
                    // Math.Cos(Math.PI/2) returns a tiny non-zero number instead of 0.
                    CSin = 1;
                    CCos = 0;
                }
                else if (ang == Math.PI * 1.5)
                {
                    CSin = -1;
                    CCos = 0;
                }
                else
                {
                    CSin = Math.Sin(ang);
                    CCos = Math.Cos(ang);
                }
                Scale = scale;
            }
            return Stat;
        }

        /// <summary>
        /// 座標軸行列初期化
        /// </summary>
        /// <param name="xb">原点座標のX座標</param>
        /// <param name="yb">原点座標のY座標</param>
        /// <param name="ang">角度</param>
        /// <param name="scale">スケール</param>
        public void Initialize(double xb, double yb, double ang, double scale)
        {
            // This overload performs no checks, so a zero scale is stored as given.
            Xb = xb;
            Yb = yb;

            //角度を初期化
            if (ang == 0)
            {
                // The angles 0, π/2, π and 1.5π match only when they are exactly equal, and they
                // get exact sine and cosine values.
                CSin = 0;
                CCos = 1;
            }
            else if (ang == Math.PI / 2)
            {
                CSin = 1;
                CCos = 0;
            }
            else if (ang == Math.PI)
            {
                CSin = 0;
                CCos = -1;
            }
            else if (ang == Math.PI * 1.5)
            {
                CSin = -1;
                CCos = 0;
            }
            else
            {
                CSin = Math.Sin(ang);
                CCos = Math.Cos(ang);
            }

            Scale = scale;
        }


        /// <summary>
        /// インスタンスの複製
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public MtrxData Clone()
        {
            // Copies all five fields into a new instance, so changing the copy does not affect
            // this one.
            MtrxData st = new MtrxData();
            st.Xb = Xb;
            st.Yb = Yb;
            st.CSin = CSin;
            st.CCos = CCos;
            st.Scale = Scale;
            return st;
        }

        /// <summary>
        /// 逆変換
        /// </summary>
        public void Inverse()
        {
            // Negating the sine reverses the rotation. The new shift is the old one rotated back
            // and negated. For example, with Xb 10, Yb 0, angle 0 and Scale 2, the point (1,0)
            // maps to (12,0). After Inverse, Xb is −5 and Scale is 0.5, and (12,0) maps back to
            // (1,0).
            CSin = -CSin;
            // The new shift is divided by the old Scale before Scale is replaced by its reciprocal.
            // A zero scale gives an infinite result.
            double working1 = -(Xb * CCos - Yb * CSin) / Scale;
            double working2 = -(Xb * CSin + Yb * CCos) / Scale;
            Xb = working1;
            Yb = working2;
            Scale = 1 / Scale;
        }

        /// <summary>
        /// 座標変換
        /// </summary>
        /// <param name="x">X座標</param>
        /// <param name="y">Y座標</param>
        public void CoordTransform(ref double x, ref double y)
        {
            // Both results are computed from the original x and y before either is written back.
            double Working1 = ((x * CCos - y * CSin) * Scale) + Xb;
            double Working2 = ((x * CSin + y * CCos) * Scale) + Yb;
            x = Working1;
            y = Working2;
        }
    }
}
