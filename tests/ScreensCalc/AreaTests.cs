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
        private ProgramFrame _pages;

        public AreaTests()
        {
            GuiderHost.Start();
        }

        public void Dispose()
        {
            _pages?.Dispose();
            GuiderHost.Stop();
        }

        [Fact]
        public void Boundary_points_give_the_area_and_double_area()
        {
            // A trapezoid with parallel sides of 20 m and 10 m, 10 m apart: 150 square metres.
            _pages = new ProgramFrame(new MensekiZahyomenInpViewModel(), new MensekiZahyomenResultViewModel());
            var input = (MensekiZahyomenInpViewModel)_pages.Shown;
            var corners = new[] { GuiderHost.Point(1, 0, 0), GuiderHost.Point(2, 0, 20), GuiderHost.Point(3, 10, 15), GuiderHost.Point(4, 10, 5) };
            for (var i = 0; i < corners.Length; i++)
                input.ZahyoInputed(new ZahyoInputEventArgs { Value = new ZahyoInputData { Index = i, Coord = corners[i] } });
            var result = _pages.Press<MensekiZahyomenResultViewModel>(input.OnButton5);
            Assert.Equal(150.0, double.Parse(result.Area));
            Assert.Equal(300.0, double.Parse(result.BaiArea));
        }

        [Fact]
        public void Three_sides_give_the_Heron_area_and_the_running_total()
        {
            _pages = new ProgramFrame(new MensekiHeronInpViewModel());
            var input = (MensekiHeronInpViewModel)_pages.Shown;
            input.HenA = 13;
            input.HenB = 14;
            input.HenC = 15;
            Assert.Equal(84.0, double.Parse(input.Area));
            _pages.Run(() => input.NextBtnCommand.Execute(null));
            Assert.True(GuiderHost.WaitUntil(() => input.No == 2));

            input.HenA = 3;
            input.HenB = 4;
            input.HenC = 5;
            Assert.Equal(90.0, double.Parse(input.SumArea));
            _pages.Run(() => input.NextBtnCommand.Execute(null));
            Assert.True(GuiderHost.WaitUntil(() => input.No == 3));
            Assert.Equal(new[] { 84.0, 6.0 }, Database.Select<DbHeronMenData>().Select(x => x.Menseki));
        }

        [Fact]
        public void A_Heron_part_renamed_and_then_named_back_takes_its_first_name_again()
        {
            _pages = new ProgramFrame(new MensekiHeronInpViewModel()) { PartName = "H1" };
            var input = (MensekiHeronInpViewModel)_pages.Shown;
            foreach (var (name, no) in new[] { ("H2", 2), ("H1", 3) })
            {
                input.PartName = name;
                input.HenA = 3;
                input.HenB = 4;
                input.HenC = 5;
                _pages.Run(() => input.NextBtnCommand.Execute(null));
                Assert.True(GuiderHost.WaitUntil(() => input.No == no));
            }
            Assert.Equal("H1", Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", _pages.Part.Id)).Name);
        }

        [Fact]
        public void A_sloping_triangle_gives_its_area_in_space()
        {
            // A (0,0,0), B (4,0,0), C (0,3,4): the sides from A are 4 and 5 m at right angles, 10 square metres
            // (6 in plan).
            _pages = new ProgramFrame(new Menseki3DInpViewModel(), new Menseki3DResultViewModel());
            var input = (Menseki3DInpViewModel)_pages.Shown;
            input.APt = GuiderHost.Point(1, 0, 0, 0);
            input.BPt = GuiderHost.Point(2, 4, 0, 0);
            input.CPt = GuiderHost.Point(3, 0, 3, 4);
            Assert.Equal(10.0, double.Parse(input.Area), 6);
            _pages.Run(() => input.NextDataCommand.Execute(null));
            Assert.True(GuiderHost.WaitUntil(() => input.No == 2));

            var result = _pages.Press<Menseki3DResultViewModel>(input.OnButton5);
            Assert.Equal(10.0, double.Parse(result.TotalArea), 6);
        }
    }
}
