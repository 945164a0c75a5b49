/*
 * Computes a point placed along and beside the line from Origin toward Direction. VerticalOffset
 * steps along the line, SideOffset steps perpendicular to it, and the height is interpolated along
 * the line. Both input points are rounded to Digit.D3 on construction, and the result is rounded
 * the same way.
 */
using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc.Intersection
{
    /// <summary>
    /// オフセットクロス計算関数群
    /// </summary>
    public class IntersectionOffset
    {
        /// <summary>
        /// 起点座標
        /// </summary>
        public Xyz Origin { get; private set; }

        /// <summary>
        /// 方向座標
        /// </summary>
        public Xyz Direction { get; private set; }
        
        /// <summary>
        /// 前後オフセット
        /// </summary>
        public double VerticalOffset { get; private set; }
        
        /// <summary>
        /// 左右オフセット
        /// </summary>
        public double SideOffset { get; private set; }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="origin">起点座標</param>
        /// <param name="direction">方向座標</param>
        /// <param name="verticalOffset">前後オフセット</param>
        /// <param name="sideOffset">左右オフセット</param>
        public IntersectionOffset(Xyz origin, Xyz direction, double verticalOffset, double sideOffset)
        {
            this.Origin = RndUtil.Coordinate(origin, Digit.D3, Rounding.FDFU);
            this.Direction = RndUtil.Coordinate(direction, Digit.D3, Rounding.FDFU);
            this.VerticalOffset = verticalOffset;
            this.SideOffset = sideOffset;
        }
        #endregion //---+--コンストラクタ

        #region メソッド: Compute オフセット点を計算する
        /// <summary>
        /// オフセット点を計算する
        /// </summary>
        /// <param name="result">オフセット点</param>
        public bool Compute(out Xyz result)
        {
            result = null;

            //与えられた座標の判定
            if (Origin == null || Direction == null ||
                (Origin.X == Direction.X && Origin.Y == Direction.Y))
                return false;

            double dx = Direction.X - Origin.X;
            double dy = Direction.Y - Origin.Y;
            double dist = MathEx.Hypot(dx, dy);

            if (dist == 0.0)
                return false;

            double cosine = dx / dist;
            double sine = dy / dist;

            // For example, Origin (0,0,0), Direction (3,4,10), VerticalOffset 5 and SideOffset 1
            // give cos 0.6 and sin 0.8. That yields x = 3 − 0.8 = 2.2, y = 4 + 0.6 = 4.6 and z =
            // 10·5/5 = 10. A positive SideOffset goes to the (−sin, cos) side.
            double x = Origin.X + cosine * VerticalOffset - sine * SideOffset;
            double y = Origin.Y + sine * VerticalOffset + cosine * SideOffset;
            double z = Direction.Z - Origin.Z;

            // Z depends only on VerticalOffset, scaled by the height change per plan length of the
            // line.
            z = Origin.Z + z * VerticalOffset / dist;

            result = RndUtil.Coordinate(new Xyz(x, y, z), Digit.D3, Rounding.FDFU);

            return true;
        }
        #endregion //---メソッド
    }
}
