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
        private readonly ProgramPages _pages;

        public TransformTests()
        {
            GuiderHost.Start();
            _pages = new ProgramPages();
        }

        public void Dispose()
        {
            GuiderHost.Stop();
        }

        [Fact]
        public void Two_point_transform_registers_the_moved_and_turned_points_from_the_start_number()
        {
            // A (0,0) goes to (1000,2000) and B (100,0), north of A, to (1000,2100), east of it: moved and turned a
            // quarter right, unscaled. So (50,0) goes to (1000,2050) and (0,10) to (990,2000).
            var input = _pages.Show(new ZhenkanInpViewModel());
            input.PartName = "Z1";
            input.HenkanTypeIndex = 1;
            input.APoint = ProgramPages.Point(10, 0, 0);
            input.BPoint = ProgramPages.Point(11, 100, 0);
            input.AdPoint = ProgramPages.Point(20, 1000, 2000);
            input.BdPoint = ProgramPages.Point(21, 1000, 2100);
            ProgramPages.Point(30, 50, 0);
            ProgramPages.Point(31, 0, 10);
            input.OnButton5();
            _pages.WaitForJump<ZhenkanSelectViewModel>();

            var select = _pages.Show(new ZhenkanSelectViewModel());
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
