using System;
using System.Collections.Generic;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensCalc
{
    /// <summary>The coordinate transform program (input and selection pages) on points the test makes.</summary>
    [Collection("Melvovex.Setup")]
    public class TransformTests : IDisposable
    {
        private ProgramFrame _pages;

        public TransformTests()
        {
            GuiderHost.Start();
        }

        public void Dispose()
        {
            _pages?.Dispose();
            GuiderHost.Stop();
        }

        [Fact]
        public void Two_point_transform_registers_the_moved_and_turned_points_from_the_start_number()
        {
            // A (0,0) goes to (1000,2000) and B (100,0), north of A, to (1000,2100), east of it: moved and turned a
            // quarter right, unscaled. So (50,0) goes to (1000,2050) and (0,10) to (990,2000).
            _pages = new ProgramFrame(new ZhenkanInpViewModel(), new ZhenkanSelectViewModel());
            var input = (ZhenkanInpViewModel)_pages.Shown;
            input.PartName = "Z1";
            input.HenkanTypeIndex = 1;
            input.APoint = GuiderHost.Point(10, 0, 0);
            input.BPoint = GuiderHost.Point(11, 100, 0);
            input.AdPoint = GuiderHost.Point(20, 1000, 2000);
            input.BdPoint = GuiderHost.Point(21, 1000, 2100);
            GuiderHost.Point(30, 50, 0);
            GuiderHost.Point(31, 0, 10);
            var select = _pages.Press<ZhenkanSelectViewModel>(input.OnButton5);
            select.Save = SaveType.Register;
            select.StartNo = 100;
            select.FromNo = 30;
            select.ToNo = 31;
            select.AddCommand.Execute(null);
            Assert.Equal("30", select.ZhenkanData[0].From);
            Assert.Equal("31", select.ZhenkanData[0].To);

            // Start: after its confirmation the page transforms the points of its ranges.
            var model = ZHenkanModel.Instance();
            var points = new List<DbCoordinateExt>();
            model.GetPntDB(1, new long[] { 30 }, new long[] { 31 }, points);
            select.TransStart(points, 100).Wait();

            Assert.Equal(1000.0, CoordDataModel.GetPoint(100).X, 6);
            Assert.Equal(2050.0, CoordDataModel.GetPoint(100).Y, 6);
            Assert.Equal(990.0, CoordDataModel.GetPoint(101).X, 6);
            Assert.Equal(2000.0, CoordDataModel.GetPoint(101).Y, 6);
            Assert.Equal(50.0, CoordDataModel.GetPoint(30).X, 6);
        }
    }
}
