using System;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using Melvovex.TotalStation.Calc.Centering;
using Xunit;

namespace Tests.Melvovex
{
    /// <summary>
    /// Centering (心出し) of a round column. The column used here stands with its centre 20 m
    /// north of the instrument, level with it, radius 10 m: its edges are seen at ±30°
    /// (sin 30° = 10 / 20) and its face straight ahead at 20 − 10 = 10 m.
    /// </summary>
    public class CenteringTests
    {
        private static double Deg(double d) => d * Math.PI / 180.0;

        private static CenteringModule ColumnModule(double faceHa, double faceSd)
        {
            var module = new CenteringModule();
            Assert.True(module.GeneratePlane(new CenteringFace(faceHa, Deg(90), faceSd),
                new CenteringLine(Deg(330), Deg(90), CenteringLineDirection.Left),
                new CenteringLine(Deg(30), Deg(90), CenteringLineDirection.Right)));
            return module;
        }

        [Fact]
        public void CentreOfAColumnFromItsFaceAndEdges()
        {
            var module = ColumnModule(0, 10);

            var level = module.Compute(new CenteringMeasurement(0, Deg(90)));
            Assert.Equal(20.0, level.Point.X, 6);
            Assert.Equal(0.0, level.Point.Y, 6);
            Assert.Equal(0.0, level.Point.Z, 6);
            Assert.Equal(20.0, level.Hd, 6);
            Assert.Equal(10.0, level.Radius, 6);

            // Aimed 45° up the axis: 20 m up on the centre line, grade 100 %.
            var up = module.Compute(new CenteringMeasurement(0, Deg(45)));
            Assert.Equal(20.0, up.Point.X, 6);
            Assert.Equal(20.0, up.Point.Z, 6);
            Assert.Equal(Math.Sqrt(800), up.Sd, 6);
            Assert.Equal(100.0, up.VP, 3);
        }

        [Fact]
        public void FaceReadBesideTheMiddleStillGivesTheCentre()
        {
            // Sight at 10° meets the near side at 20·cos10° − √(10² − 20²·sin²10°) = 10.318601 m.
            var module = ColumnModule(Deg(10), 10.318601);

            var result = module.Compute(new CenteringMeasurement(0, Deg(90)));
            Assert.Equal(20.0, result.Point.X, 4);
            Assert.Equal(0.0, result.Point.Y, 4);
            Assert.Equal(10.0, result.Radius, 4);
        }

        [Fact]
        public void FaceAloneGivesThePlaneThroughTheFace()
        {
            // Face 15 m due east: the plane is the line Y = 15; a sight at 45° meets it at (15, 15).
            var module = new CenteringModule();
            Assert.True(module.GeneratePlane(new CenteringFace(Deg(90), Deg(90), 15)));

            var result = module.Compute(new CenteringMeasurement(Deg(45), Deg(90)));
            Assert.Equal(15.0, result.Point.X, 6);
            Assert.Equal(15.0, result.Point.Y, 6);
            Assert.Equal(Math.Sqrt(450), result.Hd, 6);
            Assert.Equal(0.0, result.Radius);
        }

        [Fact]
        public void FaceOutsideTheEdgesIsRefusedAndClearsThePlane()
        {
            var module = ColumnModule(0, 10);

            Assert.False(module.GeneratePlane(new CenteringFace(Deg(40), Deg(90), 10),
                new CenteringLine(Deg(330), Deg(90), CenteringLineDirection.Left),
                new CenteringLine(Deg(30), Deg(90), CenteringLineDirection.Right)));
            Assert.Null(module.Compute(new CenteringMeasurement(0, Deg(90))));
        }
    }
}
