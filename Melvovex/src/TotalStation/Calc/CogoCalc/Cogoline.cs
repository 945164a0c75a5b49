using Melvovex.Calc;
using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;

namespace Melvovex.TotalStation.Calc.CogoCalc
{
    /// <summary>
    /// Conversions between angles/distances and coordinates, and straight lines in plan.
    /// </summary>
    public static class Cogoline
    {
        /// <summary>
        /// Slope given for a line parallel to the Y axis (X constant), whose true slope is
        /// infinite.
        /// </summary>
        public const double InfinitySlope = 134217728.0;

        /// <summary>
        /// 角度距離から座標を求める, the instrument standing at the origin.
        /// </summary>
        public static Xyz AngDistToCoord(IAvd avd)
        {
            return AngDistToCoord(new Xyz(0, 0, 0), avd);
        }

        /// <summary>
        /// 角度距離から座標を求める: the point at direction Ha, zenith angle Va and slope distance Sd
        /// from the given point. Null when the angles or the distance are unset.
        /// </summary>
        public static Xyz AngDistToCoord(Xyz point, IAvd avd)
        {
            if (point == null || avd == null || !point.IsValid3D() || !avd.Ha.IsValid() || !avd.Va.IsValid() || !avd.Sd.IsValid())
                return null;

            double hd = BasicCalc.HorizontalDistance(avd.Sd, avd.Va);
            double vd = BasicCalc.VerticalDistance(avd.Sd, avd.Va);
            return new Xyz(point.X + hd * System.Math.Cos(avd.Ha), point.Y + hd * System.Math.Sin(avd.Ha), point.Z + vd);
        }

        /// <summary>
        /// 座標から角度距離を求める: direction, zenith angle, slope and plan distance and height
        /// difference from the first point to the second. False for unset coordinates or
        /// coinciding points.
        /// </summary>
        public static bool CoordToAngDist(Xyz from, Xyz to, out CogoAngDist angDist)
        {
            angDist = null;
            if (from == null || to == null || !from.IsValid3D() || !to.IsValid3D())
                return false;

            double dx = to.X - from.X;
            double dy = to.Y - from.Y;
            double dz = to.Z - from.Z;
            double hd = System.Math.Sqrt(dx * dx + dy * dy);
            double sd = System.Math.Sqrt(hd * hd + dz * dz);
            if (sd == 0)
                return false;

            angDist = new CogoAngDist
            {
                Ha = System.Math.Atan2(dy, dx).WholeCircle(),
                Va = System.Math.Atan2(hd, dz),
                Sd = sd,
                Hd = hd,
                Vd = dz,
            };
            return true;
        }

        /// <summary>
        /// 直線の傾きと切片: the line through Begin and End as Y = slope·X + intercept. A line with
        /// constant X gets InfinitySlope and its X as intercept. False for unset or coinciding
        /// points.
        /// </summary>
        public static bool CalcSlope(VecXyz line, out double slope, out double intercept)
        {
            slope = double.NaN;
            intercept = double.NaN;
            if (line == null || line.Begin == null || line.End == null || !line.Begin.IsValid2D() || !line.End.IsValid2D() || line.Begin.Equals2D(line.End))
                return false;

            double dx = line.End.X - line.Begin.X;
            double dy = line.End.Y - line.Begin.Y;
            if (dx == 0)
            {
                slope = InfinitySlope;
                intercept = line.Begin.X;
                return true;
            }

            slope = dy / dx;
            intercept = line.Begin.Y - slope * line.Begin.X;
            return true;
        }
    }
}
