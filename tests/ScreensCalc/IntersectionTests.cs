using System;
using System.Linq;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensCalc
{
    /// <summary>The intersection program (main and reference pages, result popup) on points the test makes.</summary>
    [Collection("Melvovex.Setup")]
    public class IntersectionTests : IDisposable
    {
        private ProgramFrame _pages;

        public IntersectionTests()
        {
            GuiderHost.Start();
        }

        public void Dispose()
        {
            _pages?.Dispose();
            GuiderHost.Stop();
        }

        [Fact]
        public void Four_points_give_the_crossing_of_the_two_lines_one_moved_aside()
        {
            _pages = new ProgramFrame(new KoutenMainViewModel(), new KoutenReferenceViewModel());
            var main = (KoutenMainViewModel)_pages.Shown;
            main.PartName = "K1";

            // Line A-B runs north along Y = 20 and is moved 5 m to its left (west, to Y = 15); line C-D runs east
            // along X = 50: they cross at (50, 15).
            var reference = _pages.Press<KoutenReferenceViewModel>(() => main.Ten4Command.Execute(null));
            reference.APt = GuiderHost.Point(1, 10, 20);
            reference.BPt = GuiderHost.Point(2, 110, 20);
            reference.L1Sayu = SayuType.L;
            reference.L1Width = 5;
            reference.CPt = GuiderHost.Point(3, 50, 0);
            reference.DPt = GuiderHost.Point(4, 50, 100);
            Assert.True(reference.NextCheck().Result);

            // Calculate: the page computes the crossing and hands it to the result popup through the model.
            var model = KoutenModel.Instance();
            DbKoutenBaseData row = null;
            model.Kekka = reference.CalcKouten(model.CurrentIdx(), ref row);
            model.TmpData = row;
            var result = new KoutenResultViewModel();
            result.OnShown();
            Assert.Equal(50.0, double.Parse(result.P1X), 6);
            Assert.Equal(15.0, double.Parse(result.P1Y), 6);

            // Accepted, the page stores the calculation; the search popup lists it.
            Assert.True(model.AddInfoData(new KoutenPartInfo { Data = row }));
            var search = new KoutenSearchViewModel();
            search.OnShown();
            Assert.Equal(ProjectSally.Properties.Resources.IntersectionCalc4Point, search.KoutenSearchData.Single().Hoho);
        }
    }
}
