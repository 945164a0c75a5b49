using System;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using Melvovex.TotalStation.Calc.CogoCalc;
using Melvovex.TotalStation.Calc.Cornering;
using Melvovex.TotalStation.Calc.Intersection;
using Melvovex.TotalStation.Calc.Pairwise;
using Melvovex.TotalStation.Calc.Pairwise.Route;
using Melvovex.TotalStation.Calc.Resection;
using Melvovex.TotalStation.Calc.Stakeout;
using Xunit;

namespace Tests.Melvovex
{
    /// <summary>
    /// Survey calculations of the back end. Expected values come from plane geometry worked out
    /// here: X is north, Y east, horizontal angles clockwise from north, vertical angles zenith
    /// angles.
    /// </summary>
    public class SurveyCalcTests
    {
        /// <summary>Plane geometry: no distance corrections (an opened site sets its own, process-wide).</summary>
        public SurveyCalcTests()
        {
            CorrectionCalc.EnableWeather = CorrectionCalc.EnableScale = CorrectionCalc.EnableProjection = CorrectionCalc.EnableCurvatureRefraction = false;
        }

        private static double Deg(double d) => d * Math.PI / 180.0;
        private static double Sec(long s) => s * Math.PI / (180.0 * 3600.0);

        /// <summary>
        /// Reading of a known point from the set-up (100, 200, 50), instrument and target 1.5 m
        /// high, with the circle zero turned to bearing 30°.
        /// </summary>
        private static ResectionMeasurement Sight(double x, double y, double z)
        {
            double dx = x - 100, dy = y - 200, dh = (z + 1.5) - (50 + 1.5);
            double hd = Math.Sqrt(dx * dx + dy * dy);
            double bearing = Math.Atan2(dy, dx);
            double ha = (bearing - Deg(30) + 4 * Math.PI) % (2 * Math.PI);
            return new ResectionMeasurement(new Xyz(x, y, z), ha, Math.Atan2(hd, dh), Math.Sqrt(hd * hd + dh * dh), 1.5);
        }

        [Fact]
        public void ResectionFromThreeKnownPointsFindsTheStation()
        {
            var container = new ResectionContainer();
            container.AddMeasurement(Sight(150, 200, 52));   // 50 m north, 2 m higher
            container.AddMeasurement(Sight(100, 260, 49));   // 60 m east, 1 m lower
            container.AddMeasurement(Sight(60, 170, 50));    // 40 m south, 30 m west

            Assert.True(container.Compute(1.5, out ResectionResult result));
            Assert.Equal(100.0, result.Result.X, 4);
            Assert.Equal(200.0, result.Result.Y, 4);
            Assert.Equal(50.0, result.Result.Z, 4);
        }

        [Fact]
        public void ResectionFromOneKnownPointIsRefused()
        {
            var container = new ResectionContainer();
            container.AddMeasurement(Sight(150, 200, 52));

            Assert.False(container.Compute(1.5, out ResectionResult result));
            Assert.Null(result);
        }

        private static StakeoutModule Stakeout(StakeoutView view)
        {
            // Backsight due north; target 30 m north and 40 m east: bearing 53°07'48.37", 50 m,
            // axis 11.5 to target 13.3 gives 1.8 m up.
            return new StakeoutModule
            {
                Instrument = new Xyz(0, 0, 10),
                Backsight = new Xyz(100, 0, 10),
                Stakeout = new Xyz(30, 40, 12),
                InstrumentHeight = 1.5,
                StakeoutHeight = 1.3,
                PointOfView = view,
            };
        }

        [Fact]
        public void StakeoutGivesTheDeltasToTheTarget()
        {
            var module = Stakeout(StakeoutView.ToPrism);
            double current = Deg(50);                        // 3°07'48" short of the target

            Assert.Equal(StakeoutDirection.Left, module.HorizontalAngleDirection(current, out double zanHa));
            Assert.Equal(Sec(11268), zanHa, 9);
            Assert.Equal(StakeoutDirection.Right, module.LeftRightDirection(current, out double zanLr));
            Assert.Equal(Math.Round(50 * Math.Sin(Sec(11268)), 3), zanLr, 6);
            Assert.Equal(StakeoutDirection.Back, module.HorizontalDistanceDirection(48.0, out double zanHd));
            Assert.Equal(2.0, zanHd, 6);
            Assert.Equal(StakeoutDirection.Down, module.VerticalDistanceDirection(2.0, out double zanVd));
            Assert.Equal(0.2, zanVd, 6);
        }

        [Fact]
        public void StakeoutSeenFromTheTargetSwapsLeftAndRight()
        {
            var module = Stakeout(StakeoutView.ToInstrument);

            Assert.Equal(StakeoutDirection.Right, module.HorizontalAngleDirection(Deg(50)));
            Assert.Equal(StakeoutDirection.Left, module.LeftRightDirection(Deg(50)));
            Assert.Equal(StakeoutDirection.Unknown, module.HorizontalAngleDirection(double.NaN));
        }

        [Fact]
        public void PairwiseAveragesBothFacesAcrossTheZeroOfTheCircle()
        {
            var container = new PairwiseContainer();
            // Face right: backsight 350°, point 80° (90° turned, read across 0°).
            container.AddMeasurement(new PairwiseMeasurementBacksight(Deg(350), Deg(90)) { PairwiseCount = PairwiseCount.Type_1r });
            container.AddMeasurement(new PairwiseMeasurementLr(Deg(80), Deg(85), 100.002, 100.004) { PairwiseCount = PairwiseCount.Type_1r });
            // Face left: backsight 170°, point 260°00'10", zenith 275°00'10".
            container.AddMeasurement(new PairwiseMeasurementBacksight(Deg(170), Deg(270)) { PairwiseCount = PairwiseCount.Type_1L });
            container.AddMeasurement(new PairwiseMeasurementLr(Deg(260) + Sec(10), Deg(275) + Sec(10), 100.005, double.NaN) { PairwiseCount = PairwiseCount.Type_1L });

            Assert.Equal(PairwiseStatus.Normal, container.AverageHa(out double ha));
            Assert.Equal(Deg(90) + Sec(5), ha, 9);
            Assert.Equal(PairwiseStatus.Normal, container.AverageVa(out double va));
            Assert.Equal(Deg(85) - Sec(5), va, 9);
            Assert.Equal(PairwiseStatus.Normal, container.AverageSd(out double sd));
            Assert.Equal(100.004, sd, 6);
        }

        [Fact]
        public void PairwiseRefusesMoreForeSightsThanBacksights()
        {
            var container = new PairwiseContainer();
            container.AddMeasurement(new PairwiseMeasurementBacksight(0, Deg(90)) { PairwiseCount = PairwiseCount.Type_1r });
            container.AddMeasurement(new PairwiseMeasurementLr(Deg(10), Deg(90)) { PairwiseCount = PairwiseCount.Type_1r });
            container.AddMeasurement(new PairwiseMeasurementLr(Deg(190), Deg(270)) { PairwiseCount = PairwiseCount.Type_1L });

            Assert.Equal(PairwiseStatus.Error2, container.AverageHa(out double ha));
            Assert.True(double.IsNaN(ha));
        }

        [Fact]
        public void PairwiseWithOnlyABacksightHasNoDirection()
        {
            var container = new PairwiseContainer();
            container.AddMeasurement(new PairwiseMeasurementBacksight(0, Deg(90)) { PairwiseCount = PairwiseCount.Type_1r });

            Assert.Equal(PairwiseStatus.Error2, container.AverageHa(out double ha));
            Assert.True(double.IsNaN(ha));
        }

        private static PairwiseContainer Leg(double turn, double sd, double elevation)
        {
            var leg = new PairwiseContainer { Elevation = elevation };
            leg.AddMeasurement(new PairwiseMeasurementBacksight(0, Deg(90)) { PairwiseCount = PairwiseCount.Type_1r });
            leg.AddMeasurement(new PairwiseMeasurementLr(turn, Deg(90), sd, sd) { PairwiseCount = PairwiseCount.Type_1r });
            return leg;
        }

        [Fact]
        public void RailsChainTheLegsAndCloseOnTheGoal()
        {
            // From (0,0) with the backsight due north: turn 90° and run 50 m east, then from the
            // sight back to the start turn 270° and run 30 m south, measured 637 m above the
            // projection surface: 30 × 6370000 / 6370637 = 29.997.
            var generator = new RailsGenerator(new Xyz(0, 0), new Xyz(100, 0), new Xyz(-30, 50));
            generator.AddContainer(Leg(Deg(90), 50, 0));
            generator.AddContainer(Leg(Deg(270), 30, 637));

            RailsGenerateResult result = generator.Generate();

            Assert.Equal(2, result.Points.Count);
            Assert.Equal(0.0, result.Points[0].X, 6);
            Assert.Equal(50.0, result.Points[0].Y, 6);
            Assert.Equal(-29.997, result.Points[1].X, 6);
            Assert.Equal(50.0, result.Points[1].Y, 6);
            Assert.Equal(0.003, result.DeltaX, 6);
            Assert.Equal(0.0, result.DeltaY, 6);
            Assert.Equal(79.997, result.TotalDistance, 6);
        }

        [Fact]
        public void CorneringMeasuresOnAPlaneAcrossTheSight()
        {
            // Base 20 m due north, level: the plane is the wall X = 20. A sight at 45° and zenith
            // 80° meets it at (20, 20) over a plan distance of 20√2, cot 80° higher.
            var module = new CorneringModule();
            module.AddCorneringBase(new CorneringBase(0, Deg(90), 20));
            Assert.True(module.GeneratePlane());
            Assert.True(module.IsPlaneReady);

            CorneringResult result = module.Compute(new CorneringMeasurement(Deg(45), Deg(80)));

            double hd = 20 * Math.Sqrt(2);
            double vd = hd / Math.Tan(Deg(80));
            Assert.Equal(20.0, result.Point.X, 6);
            Assert.Equal(20.0, result.Point.Y, 6);
            Assert.Equal(vd, result.Point.Z, 6);
            Assert.Equal(Deg(45), result.Ha, 9);
            Assert.Equal(hd, result.Hd, 6);
            Assert.Equal(Math.Sqrt(hd * hd + vd * vd), result.Sd, 6);
            Assert.Equal(Math.Round(100 / Math.Tan(Deg(80)), 3), result.VP, 6);
        }

        [Fact]
        public void CorneringSightAlongThePlaneHasNoPoint()
        {
            var module = new CorneringModule();
            module.AddCorneringBase(new CorneringBase(0, Deg(90), 20));
            module.GeneratePlane();

            Assert.Null(module.Compute(new CorneringMeasurement(Deg(90), Deg(80))));
            Assert.Null(module.Compute(new CorneringMeasurement(Deg(180), Deg(80))));
        }

        [Fact]
        public void CogoTurnsAnglesAndDistanceIntoCoordinatesAndBack()
        {
            // 10 m at bearing 30°, zenith 60°: 8.660 m plan, 5 m up, 7.5 m north and 4.330 m east.
            Xyz point = Cogoline.AngDistToCoord(new Xyz(10, 20, 5), new Avd(Deg(30), Deg(60), 10));

            Assert.Equal(17.5, point.X, 9);
            Assert.Equal(20 + 5 * Math.Sqrt(3) / 2, point.Y, 9);
            Assert.Equal(10.0, point.Z, 9);

            Assert.True(Cogoline.CoordToAngDist(new Xyz(10, 20, 5), point, out var back));
            Assert.Equal(Deg(30), back.Ha, 9);
            Assert.Equal(Deg(60), back.Va, 9);
            Assert.Equal(10.0, back.Sd, 9);
            Assert.Equal(5 * Math.Sqrt(3), back.Hd, 9);
            Assert.Equal(5.0, back.Vd, 9);
            Assert.False(Cogoline.CoordToAngDist(point, point, out _));
        }

        [Fact]
        public void AngleJustUnderAWholeMinuteShowsTheNextMinute()
        {
            // 30°00'59.7" rounds to 30°01'00", not to 60 seconds.
            Assert.Equal("30-01-00", AngUtil.RadToDmsHyphen(Deg(30) + Sec(59) + Sec(1) * 0.7));
        }

        [Fact]
        public void AngleWithFewerThanFourFractionDigitsShowsZeroMinutesAndSeconds()
        {
            // 30°00'00" and 12°30'00" as ddd.mmss, written as they are (FLOAT).
            Assert.Equal("30-00-00", AngUtil.DmsToDmsHyphen(30.0, "-", "-", string.Empty, Digit.FLOAT));
            Assert.Equal("12-30-00", AngUtil.DmsToDmsHyphen(12.3, "-", "-", string.Empty, Digit.FLOAT));
        }

        [Fact]
        public void OffsetFromALineRunningDueWest()
        {
            // From (0, 10) towards (0, 0): 4 m along the line, and the side offset of 2 m lands north.
            Assert.True(new IntersectionOffset(new Xyz(0, 10, 0), new Xyz(0, 0, 0), 4, 2).Compute(out Xyz point));
            Assert.Equal(2.0, point.X, 6);
            Assert.Equal(6.0, point.Y, 6);
        }

        [Fact]
        public void IntersectionOfALineWithConstantX()
        {
            var diagonal = new VecXyz(new Xyz(0, 0, 0), new Xyz(10, 10, 0));
            var northSouth = new VecXyz(new Xyz(5, -3, 0), new Xyz(5, 20, 0));

            Assert.True(new IntersectionCross(diagonal, northSouth).Compute(out Xyz cross));
            Assert.Equal(5.0, cross.X, 6);
            Assert.Equal(5.0, cross.Y, 6);
            Assert.False(new IntersectionCross(diagonal, new VecXyz(new Xyz(1, 0, 0), new Xyz(11, 10, 0))).Compute(out _));
        }
    }
}

namespace Tests.Melvovex
{
    public class NameMakerTests
    {
        [Theory]
        [InlineData("P009", 2, "P011")]
        [InlineData("P10", -1, "P9")]
        [InlineData("7", 5, "12")]
        public void NextPointNameStepsTheTrailingNumber(string name, int step, string expected)
        {
            string result = null;
            Assert.True(global::Melvovex.NameMaker.MakeIncrementName(name, step, ref result));
            Assert.Equal(expected, result);
        }

        [Theory]
        [InlineData("BM", 1)]
        [InlineData("P1", -2)]
        public void NameWithoutAUsableNumberIsLeftAlone(string name, int step)
        {
            string result = "kept";
            Assert.False(global::Melvovex.NameMaker.MakeIncrementName(name, step, ref result));
            Assert.Equal("kept", result);
        }
    }
}
