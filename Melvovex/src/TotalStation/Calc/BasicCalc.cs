using System;
using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc {
    /// <summary>
    /// Basic survey geometry. Coordinates are X north, Y east, Z up; horizontal angles run
    /// clockwise from the X axis and vertical angles are zenith angles (0 straight up, π/2
    /// level). Unset inputs (NaN or Empty) give NaN.
    /// </summary>
    public static class BasicCalc {
        /// <summary>
        /// Horizontal part of a slope distance: Sd·sin(Va).
        /// </summary>
        public static double HorizontalDistance(double sd, double va) {
            if (!sd.IsValid() || !va.IsValid()) {
                return double.NaN;
            }
            return sd * Math.Sin(va);
        }

        /// <summary>
        /// Height difference of a slope distance: Sd·cos(Va).
        /// </summary>
        public static double VerticalDistance(double sd, double va) {
            if (!sd.IsValid() || !va.IsValid()) {
                return double.NaN;
            }
            return sd * Math.Cos(va);
        }

        /// <summary>
        /// Plan distance between two points.
        /// </summary>
        public static double HorizontalDistance(Xyz from, Xyz to) {
            if (from == null || to == null || !from.IsValid2D() || !to.IsValid2D()) {
                return double.NaN;
            }
            return Math.Sqrt((to.X - from.X) * (to.X - from.X) + (to.Y - from.Y) * (to.Y - from.Y));
        }

        /// <summary>
        /// Height of the second point above the first.
        /// </summary>
        public static double VerticalDistance(Xyz from, Xyz to) {
            if (from == null || to == null || !from.Z.IsValid() || !to.Z.IsValid()) {
                return double.NaN;
            }
            return to.Z - from.Z;
        }

        /// <summary>
        /// Spatial distance between two points.
        /// </summary>
        public static double SlopeDistance(Xyz from, Xyz to) {
            var hd = HorizontalDistance(from, to);
            var vd = VerticalDistance(from, to);
            return Math.Sqrt(hd * hd + vd * vd);
        }

        /// <summary>
        /// Height, plan and slope distance from the first point to the second.
        /// </summary>
        public static void Distance(Xyz from, Xyz to, out double vd, out double hd, out double sd) {
            vd = VerticalDistance(from, to);
            hd = HorizontalDistance(from, to);
            sd = Math.Sqrt(hd * hd + vd * vd);
        }

        /// <summary>
        /// Direction angle (bearing) from the first point to the second in [0, 2π).
        /// </summary>
        public static double DirectionAngle(Xyz from, Xyz to) {
            if (from == null || to == null || !from.IsValid2D() || !to.IsValid2D()) {
                return double.NaN;
            }
            return Math.Atan2(to.Y - from.Y, to.X - from.X).WholeCircle();
        }

        /// <summary>
        /// Horizontal angle of the second point seen from the first: its direction angle.
        /// </summary>
        public static double HorizontalAngle(Xyz from, Xyz to) {
            return DirectionAngle(from, to);
        }

        /// <summary>
        /// Zenith angle from the first point to the second; false when either point lacks a
        /// height or both points coincide.
        /// </summary>
        public static bool TryVerticalAngle(Xyz from, Xyz to, out double va) {
            va = double.NaN;
            var hd = HorizontalDistance(from, to);
            var vd = VerticalDistance(from, to);
            if (double.IsNaN(hd) || double.IsNaN(vd) || (hd == 0 && vd == 0)) {
                return false;
            }
            va = Math.Atan2(hd, vd);
            return true;
        }

        /// <summary>
        /// Point reached from the instrument point by a direction angle, zenith angle and slope
        /// distance.
        /// </summary>
        public static Xyz CalcCoordinate(Xyz instrument, IAvd avd) {
            if (instrument == null || avd == null || !instrument.IsValid2D()) {
                return null;
            }
            var hd = HorizontalDistance(avd.Sd, avd.Va);
            var vd = VerticalDistance(avd.Sd, avd.Va);
            if (double.IsNaN(hd) || !avd.Ha.IsValid()) {
                return null;
            }
            var z = instrument.Z.IsValid() ? instrument.Z + vd : Constant.Empty;
            return new Xyz(instrument.X + hd * Math.Cos(avd.Ha), instrument.Y + hd * Math.Sin(avd.Ha), z);
        }

        /// <summary>
        /// Point observed from an instrument oriented on a backsight: the horizontal angle ha is
        /// read from the backsight direction, less zeroDirection (the reading taken on the
        /// backsight). Z is the instrument point's Z plus the instrument height and the height
        /// difference vd, less the target height.
        /// </summary>
        public static Xyz CalcCoordinate(Xyz instrument, Xyz backsight, double instrumentHeight, double targetHeight, double zeroDirection, double ha, double hd, double vd) {
            var bearing = DirectionAngle(instrument, backsight);
            if (double.IsNaN(bearing) || !ha.IsValid() || !hd.IsValid()) {
                return null;
            }
            var angle = (bearing + ha - zeroDirection).WholeCircle();
            var z = instrument.Z.IsValid() && vd.IsValid() ? instrument.Z + instrumentHeight + vd - targetHeight : Constant.Empty;
            return new Xyz(instrument.X + hd * Math.Cos(angle), instrument.Y + hd * Math.Sin(angle), z);
        }
    }
}
