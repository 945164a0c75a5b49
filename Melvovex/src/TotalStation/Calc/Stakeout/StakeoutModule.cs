using System;
using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc.Stakeout
{
    /// <summary>
    /// Turns the instrument, backsight and stakeout coordinates into instructions to turn, move or
    /// raise the rod. The current angle and distances are recomputed from the properties on every
    /// call, so each result follows the latest assignments.
    /// </summary>
    public class StakeoutModule
    {
        /// <summary>
        /// Boolean indicating whether 3D coordinates are used
        /// </summary>
        public bool Is3D { get; set; } = true;
        /// <summary>
        /// View indicating whether to view from front or back
        /// </summary>
        public StakeoutView PointOfView { get; set; }
        /// <summary>
        /// Instrument Xyz properties
        /// </summary>
        public Xyz Instrument { get; set; }
        /// <summary>
        /// Backsight Xyz properties
        /// </summary>
        public Xyz Backsight { get; set; }
        /// <summary>
        /// Instrument height property which has to be a positive value
        /// </summary>
        public double InstrumentHeight { get; set; }
        /// <summary>
        /// Stakeout Xyz property
        /// </summary>
        public Xyz Stakeout { get; set; }
        /// <summary>
        /// Stakeout height property which has to be a positive value
        /// </summary>
        public double StakeoutHeight { get; set; }
        /// <summary>
        /// Current horizontal angle property
        /// </summary>
        internal double HorizontalAngle { get { return _calc_horizontal_angle(); } }
        /// <summary>
        /// Current horizontal distance property
        /// </summary>
        internal double HorizontalDistance { get { return _calc_horizontal_distance(); } }
        /// <summary>
        /// Current vertical distance property
        /// </summary>
        internal double VerticalDistance { get { return _calc_vertical_distance(); } }
        /// <summary>
        /// Current relative height property
        /// </summary>
        internal double RelativeHeight { get { return _calc_relative_height(); } }

        /// <summary>
        /// Determines the horizontal angle direction that you have to move to approach the stakeout point
        /// </summary>
        /// <param name="ha">The double specifying the target horizontal angle</param>
        /// <returns>The StakeoutDirection specifying the direction to the horizontal angle. Possible values are StakeoutLeft, StakeoutRight or StakeoutUnknown</returns>        
        public StakeoutDirection HorizontalAngleDirection(double ha)
        {
            // Throws the remaining angle away and returns the same direction as the two-argument
            // overload.
            return HorizontalAngleDirection(ha, out double zanHa);
        }
        /// <summary>
        /// Determines the horizontal angle direction that you have to move to approach the stakeout point
        /// </summary>
        /// <param name="ha">The double specifying the target horizontal angle</param>
        /// <param name="zanHa">The zanHa result which is the remaining horizontal angle to turn</param>
        /// <returns>The StakeoutDirection specifying the direction to the horizontal angle. Possible values are StakeoutLeft, StakeoutRight or StakeoutUnknown</returns>
        public StakeoutDirection HorizontalAngleDirection(double ha, out double zanHa)
        {
            // Preset so that the remainder is 0 whenever Unknown is returned.
            zanHa = 0.0;
            // Read once so the validity check and the difference use the same value. It is NaN
            // when the instrument, backsight or stakeout point is null.
            double currentHA = HorizontalAngle;

            if (!currentHA.IsValid() || !ha.IsValid())
            {
                return StakeoutDirection.Unknown;
            }

            // The test against PI below treats this normalized difference as lying within one full
            // turn.
            zanHa = AngUtil.Normalize(currentHA - ha);
            zanHa = RndUtil.AngleSecond(zanHa, Second.S1);
            zanHa = RndUtil.Angle(zanHa, Digit.D0, Rounding.FDFU);

            // Past half a turn the other way round is shorter. For example, a difference of 1.5π
            // is reported as 0.5π in the opposite direction.
            if (zanHa > Math.PI)
            {
                zanHa = 2.0 * Math.PI - zanHa;
                // Viewing from behind mirrors the scene, so Left and Right swap in both branches.
                return (PointOfView == StakeoutView.Behind) ? StakeoutDirection.Left : StakeoutDirection.Right;
            }

            return (PointOfView == StakeoutView.Behind) ? StakeoutDirection.Right : StakeoutDirection.Left;
        }

        /// <summary>
        /// Determines the horizontal distance direction that you have to move to approach the stakeout point
        /// </summary>
        /// <param name="hd">The double specifying the target horizontal distance</param>
        /// <returns>The StakeoutDirection specifying the direction to the horizontal distance. Possible values are StakeoutFront, StakeoutBack or StakeoutUnknown</returns>        
        public StakeoutDirection HorizontalDistanceDirection(double hd)
        {
            // Throws the remaining distance away and returns the same direction as the
            // two-argument overload.
            return HorizontalDistanceDirection(hd, out double zanHd);
        }
        /// <summary>
        /// Determines the horizontal distance direction that you have to move to approach the stakeout point
        /// </summary>
        /// <param name="hd">The double specifying the target horizontal distance</param>
        /// <param name="zanHd">The zanHd result which is the remaining horizontal distance to move</param>
        /// <returns>The StakeoutDirection specifying the direction to the horizontal distance. Possible values are StakeoutFront, StakeoutBack or StakeoutUnknown</returns>
        public StakeoutDirection HorizontalDistanceDirection(double hd, out double zanHd)
        {
            zanHd = 0.0;
            double currentHD = HorizontalDistance;

            if (!currentHD.IsValid() || !hd.IsValid())
            {
                return StakeoutDirection.Unknown;
            }

            // A positive remainder means the target distance is farther than the current point.
            // For example, a target of 25.000 and a current 24.250 give 0.750 Front. A remainder
            // of exactly zero also reports Front.
            zanHd = RndUtil.Distance(hd - currentHD, Digit.D3, Rounding.FDFU);

            if (zanHd < 0.0)
            {
                // The sign has already chosen the direction, so the remainder is reported as a
                // magnitude.
                zanHd = Math.Abs(zanHd);
                return StakeoutDirection.Back;
            }

            return StakeoutDirection.Front;
        }

        /// <summary>
        /// Determines the vertical distance direction that you have to move to approach the stakeout point
        /// </summary>
        /// <param name="vd">The double specifying the target vertical distance</param>
        /// <returns>The StakeoutDirection specifying the direction to the vertical distance. Possible values are StakeoutUp, StakeoutDown or StakeoutUnknown</returns>        
        public StakeoutDirection VerticalDistanceDirection(double vd)
        {
            return VerticalDistanceDirection(vd, out double zanVd);
        }
        /// <summary>
        /// Determines the vertical distance direction that you have to move to approach the stakeout point
        /// </summary>
        /// <param name="vd">The double specifying the target vertical distance</param>
        /// <param name="zanVd">The zanVd result which is the remaining vertical distance to move</param>
        /// <returns>The StakeoutDirection specifying the direction to the vertical distance. Possible values are StakeoutUp, StakeoutDown or StakeoutUnknown</returns>     
        public StakeoutDirection VerticalDistanceDirection(double vd, out double zanVd)
        {
            zanVd = 0.0;
            double currentVD = VerticalDistance;

            if (!currentVD.IsValid() || !vd.IsValid())
            {
                return StakeoutDirection.Unknown;
            }

            // A negative remainder reports Up and a zero or positive one reports Down. For
            // example, a target of 1.200 and a current 1.500 give 0.300 Up.
            zanVd = RndUtil.Distance(vd - currentVD, Digit.D3, Rounding.FDFU);

            if (zanVd < 0.0)
            {
                zanVd = Math.Abs(zanVd);
                return StakeoutDirection.Up;
            }

            return StakeoutDirection.Down;
        }

        /// <summary>
        /// Determines the left right direction according to the specified horizontal angle
        /// </summary>
        /// <param name="ha">The double specifying the target horizontal angle</param>
        /// <returns>The StakeoutDirection specifying the direction to the left right plane. Possible values are StakeoutLeft, StakeoutRight or StakeoutUnknown</returns>
        public StakeoutDirection LeftRightDirection(double ha)
        {
            return LeftRightDirection(ha, out double zanLr);
        }
        /// <summary>
        /// Determines the left right direction according to the specified horizontal angle
        /// </summary>
        /// <param name="ha">The double specifying the target horizontal angle</param>
        /// <param name="zanLr">The zanLr result which is the remaining distance to go left or right</param>
        /// <returns>The StakeoutDirection specifying the direction to the left right plane. Possible values are StakeoutLeft, StakeoutRight or StakeoutUnknown</returns>
        public StakeoutDirection LeftRightDirection(double ha, out double zanLr)
        {
            zanLr = 0.0;
            double currentHA = HorizontalAngle;
            // Both values are needed because the sideways offset is the current horizontal
            // distance times the sine of the angle difference.
            double currentHD = HorizontalDistance;

            if (!ha.IsValid() || !currentHA.IsValid() || !currentHD.IsValid())
            {
                return StakeoutDirection.Unknown;
            }

            // This difference is not normalized. Sine and cosine repeat every full turn, so a
            // difference off by 2π gives the same offset.
            double haDif = currentHA - ha;
            haDif = RndUtil.Angle(haDif, Digit.D0, Rounding.FDFU);
            haDif = RndUtil.AngleSecond(haDif, Second.S1);

            // For example, a distance of 10 m and a difference of 0.1 rad give 10·sin 0.1 ≈ 0.998
            // m to the side.
            zanLr = RndUtil.Distance(currentHD * Math.Sin(haDif), Digit.D3, Rounding.FDFU);

            if (zanLr < 0)
            {
                zanLr = Math.Abs(zanLr);
                // As in HorizontalAngleDirection, a view from behind swaps the reported side.
                return (PointOfView == StakeoutView.Behind) ? StakeoutDirection.Right : StakeoutDirection.Left;
            }

            return (PointOfView == StakeoutView.Behind) ? StakeoutDirection.Left : StakeoutDirection.Right;
        }

        /// <summary>
        /// Determines the front back direction of the stakeout point}
        /// </summary>
        /// <param name="ha">The double specifying the target horizontal angle</param>
        /// <param name="hd">The double specifying the target horizontal distance</param>
        /// <returns>The StakeoutDirection specifying the direction to the front back plane. Possible values are StakeoutFront, StakeoutBack or StakeoutUnknown</returns>
        public StakeoutDirection FrontBackDirection(double ha, double hd)
        {
            return FrontBackDirection(ha, hd, out double zanFb);
        }
        /// <summary>
        /// Determines the front back direction of the stakeout point
        /// </summary>
        /// <param name="ha">The double specifying the target horizontal angle</param>
        /// <param name="hd">The double specifying the target horizontal distance</param>
        /// <param name="zanFb">The real result which is the remaining distance to move after determination</param>
        /// <returns>The StakeoutDirection specifying the direction to the front back plane. Possible values are StakeoutFront, StakeoutBack or StakeoutUnknown</returns>
        public StakeoutDirection FrontBackDirection(double ha, double hd, out double zanFb)
        {
            zanFb = 0.0;
            double currentHA = HorizontalAngle;

            if (!ha.IsValid() || !hd.IsValid() || !currentHA.IsValid())
            {
                return StakeoutDirection.Unknown;
            }

            double haDif = currentHA - ha;
            haDif = RndUtil.Angle(haDif, Digit.D0, Rounding.FDFU);
            haDif = RndUtil.AngleSecond(haDif, Second.S1);

            // The target distance minus the projection of the current distance onto the target
            // direction. For example, with hd 20, a current 18 and no angle difference, the result
            // is 2.000 Front.
            zanFb = RndUtil.Distance(hd - (HorizontalDistance * Math.Cos(haDif)), Digit.D3, Rounding.FDFU);

            if (zanFb < 0)
            {
                zanFb = Math.Abs(zanFb);
                return StakeoutDirection.Back;
            }

            return StakeoutDirection.Front;
        }

        /// <summary>
        /// Determines the up down direction of the stakeout point
        /// </summary>
        /// <param name="vd">The double specifying the target vertical distance</param>
        /// <returns>The StakeoutDirection specifying the direction to the up down plane. Possible values are StakeoutUp, StakeoutDown or StakeoutUnknown</returns>
        public StakeoutDirection UpDownDirection(double vd)
        {
            return UpDownDirection(vd, out double zanUd);
        }

        /// <summary>
        /// Determines the up down direction of the stakeout point
        /// </summary>
        /// <param name="vd">The double specifying the target vertical distance</param>
        /// <param name="zanUd">The double result which is the remaining distance to move after determination</param>
        /// <returns>The StakeoutDirection specifying the direction to the up down plane. Possible values are StakeoutUp, StakeoutDown or StakeoutUnknown</returns>
        public StakeoutDirection UpDownDirection(double vd, out double zanUd)
        {
            zanUd = 0.0;

            if (!vd.IsValid())
            {
                return StakeoutDirection.Unknown;
            }

            // Uses the same sign rule as VerticalDistanceDirection: negative means Up, zero or
            // positive means Down.
            zanUd = RndUtil.Distance(vd - VerticalDistance, Digit.D3, Rounding.FDFU);

            if (zanUd < 0.0)
            {
                zanUd = Math.Abs(zanUd);
                return StakeoutDirection.Up;
            }

            return StakeoutDirection.Down;
        }

        // 내부 Calculation 관련 함수
        private double _calc_horizontal_angle()
        {
            // The backsight is required because the angle is measured from the backsight
            // direction, not from grid north.
            if (Instrument == null || Backsight == null || Stakeout == null)
            {
                return double.NaN;
            }

            double ha1 = BasicCalc.DirectionAngle(Instrument, Stakeout);
            ha1 = RndUtil.Angle(ha1, Digit.D0, Rounding.FDFU);

            double ha0 = BasicCalc.DirectionAngle(Instrument, Backsight);
            ha0 = RndUtil.Angle(ha0, Digit.D0, Rounding.FDFU);

            // The angle to the stakeout point relative to the backsight direction. Each direction
            // is rounded before the subtraction and the result is rounded again.
            return RndUtil.Angle(AngUtil.Normalize(ha1 - ha0), Digit.D0, Rounding.FDFU);
        }

        private double _calc_horizontal_distance()
        {
            if (Instrument == null || Stakeout == null)
            {
                return double.NaN;
            }

            return BasicCalc.HorizontalDistance(Instrument, Stakeout);
        }

        private double _calc_vertical_distance()
        {
            if (Instrument == null || Stakeout == null)
            {
                return double.NaN;
            }

            // The heights are added to Z so the vertical distance runs between the instrument axis
            // and the rod target, not between the ground marks. For example, Z 100 with a height
            // of 1.5 gives 101.5.
            var sourceVertical = Instrument + new Xyz(0d, 0d, InstrumentHeight);
            var targetVertical = Stakeout + new Xyz(0d, 0d, StakeoutHeight);

            return BasicCalc.VerticalDistance(sourceVertical, targetVertical);
        }

        private double _calc_relative_height()
        {
            if (Instrument == null || Stakeout == null)
            {
                return double.NaN;
            }

            // A ground-to-ground difference that ignores both the instrument height and the
            // stakeout height.
            return Stakeout.Z - Instrument.Z;
        }
    }
}
