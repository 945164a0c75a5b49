using System;
using System.Linq;
using Melvovex.Database;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensCalc
{
    /// <summary>The area programs (coordinate, Heron and 3D areas: input and result pages) on input the test makes.</summary>
    [Collection("Melvovex.Setup")]
    public class AreaTests : IDisposable
    {
        private readonly ProgramPages _pages;

        public AreaTests()
        {
            GuiderHost.Start();
            _pages = new ProgramPages();
        }

        public void Dispose()
        {
            GuiderHost.Stop();
        }

        [Fact]
        public void Boundary_points_give_the_area_and_double_area()
        {
            // A trapezoid with parallel sides of 20 m and 10 m, 10 m apart: 150 square metres.
            var input = _pages.Show(new MensekiZahyomenInpViewModel());
            var corners = new[] { ProgramPages.Point(1, 0, 0), ProgramPages.Point(2, 0, 20), ProgramPages.Point(3, 10, 15), ProgramPages.Point(4, 10, 5) };
            for (var i = 0; i < corners.Length; i++)
                input.ZahyoInputed(new ZahyoInputEventArgs { Value = new ZahyoInputData { Index = i, Coord = corners[i] } });
            input.OnButton5();
            _pages.WaitForJump<MensekiZahyomenResultViewModel>();

            var result = _pages.Show(new MensekiZahyomenResultViewModel());
            Assert.Equal(150.0, double.Parse(result.Area));
            Assert.Equal(300.0, double.Parse(result.BaiArea));
        }

        [Fact]
        public void Three_sides_give_the_Heron_area_and_the_running_total()
        {
            var input = _pages.Show(new MensekiHeronInpViewModel());
            input.HenA = 13;
            input.HenB = 14;
            input.HenC = 15;
            Assert.Equal(84.0, double.Parse(input.Area));
            input.NextBtnCommand.Execute(null);
            Assert.True(GuiderHost.WaitUntil(() => input.No == 2));

            input.HenA = 3;
            input.HenB = 4;
            input.HenC = 5;
            Assert.Equal(90.0, double.Parse(input.SumArea));
            input.NextBtnCommand.Execute(null);
            Assert.True(GuiderHost.WaitUntil(() => input.No == 3));
            Assert.Equal(new[] { 84.0, 6.0 }, Database.Select<DbHeronMenData>().Select(x => x.Menseki));
        }

        [Fact]
        public void A_sloping_triangle_gives_its_area_in_space()
        {
            // A (0,0,0), B (4,0,0), C (0,3,4): the sides from A are 4 and 5 m at right angles, 10 square metres
            // (6 in plan).
            var input = _pages.Show(new Menseki3DInpViewModel());
            input.APt = ProgramPages.Point(1, 0, 0, 0);
            input.BPt = ProgramPages.Point(2, 4, 0, 0);
            input.CPt = ProgramPages.Point(3, 0, 3, 4);
            Assert.Equal(10.0, double.Parse(input.Area), 6);
            input.NextDataCommand.Execute(null);
            Assert.True(GuiderHost.WaitUntil(() => input.No == 2));

            var result = _pages.Show(new Menseki3DResultViewModel());
            Assert.Equal(10.0, double.Parse(result.TotalArea), 6);
        }
    }
}
