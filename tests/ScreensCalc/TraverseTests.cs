using System;
using System.Linq;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensCalc
{
    /// <summary>
    /// The traverse program (main, reference and input pages, result popup) on a site the test makes: a closed
    /// 100 m square from point 1, with 4 cm too much measured on its second leg.
    /// </summary>
    [Collection("Melvovex.Setup")]
    public class TraverseTests : IDisposable
    {
        private ProgramFrame _pages;

        public TraverseTests()
        {
            GuiderHost.Start();
        }

        public void Dispose()
        {
            _pages?.Dispose();
            GuiderHost.Stop();
        }

        [Fact]
        public void A_closed_traverse_shows_its_closure_and_stores_the_adjusted_points()
        {
            // Square 1 (100,100) - 2 (200,100) - 3 (200,200) - 4 (100,200), X north, Y east: every angle from the
            // backsight to the next point is 270 degrees, every leg 100 m, the leg 2-3 measured as 100.04 m.
            var start = GuiderHost.Point(1, 100, 100);
            var end = GuiderHost.Point(4);
            foreach (var leg in new[] { new[] { 1, 4, 2 }, new[] { 2, 1, 3 }, new[] { 3, 2, 4 }, new[] { 4, 3, 1 } })
                Assert.True(FieldBookDataModel.Instance().AddFieldBookData(Pt(leg[0]), Pt(leg[1]), Pt(leg[2]), 270.0, 90.0, leg[0] == 2 ? 100.04 : 100.0));

            _pages = new ProgramFrame(new TrvCalcMainViewModel(), new TrvCalcReferenceViewModel(), new TrvCalcInputViewModel());
            var main = (TrvCalcMainViewModel)_pages.Shown;
            main.PartName = "T1";
            var reference = _pages.Press<TrvCalcReferenceViewModel>(() => main.HeigoCommand.Execute(null));
            reference.SPt = start;
            reference.EPt = end;
            reference.InAngle1 = false;
            reference.Angle1 = 90.0; // from 1 to 4: east
            var input = _pages.Press<TrvCalcInputViewModel>(reference.OnButton5);
            foreach (var no in new[] { 2, 3, 4, 1 })
            {
                input.SPt = Pt(no);
                input.AddCommand.Execute(null);
            }
            Assert.Equal(new[] { "〇", "〇", "〇", "〇" }, input.SokItems.Select(x => x.Yacho));

            // Calculate: after its confirmation the input page runs the model's calculation, then shows the result.
            Assert.True(TrvCalcModel.Instance().CalcTrv().Result);
            var result = new TrvCalcResultViewModel();
            result.OnShown();
            Assert.Equal("400.040m", result.LenSum);
            Assert.Equal("0.040m", result.LenGosa);
            Assert.Equal("0.000", result.ExGosa);
            Assert.Equal("0.040", result.EyGosa);
            Assert.Equal("1/ 10001", result.Seido);
            Assert.Equal("1080.0000", result.AngSum);

            // The 4 cm are spread along the legs in proportion to the distance run (compass rule).
            Assert.Equal(new[] { 200.0, 99.990, 200.0, 200.020, 100.0, 200.010 },
                new[] { 2, 3, 4 }.SelectMany(no => new[] { Math.Round(Pt(no).X, 3), Math.Round(Pt(no).Y, 3) }));
            Assert.Equal(5, result.VData.Count);
        }

        [Fact]
        public void A_range_inserted_into_the_route_refreshes_the_field_book_mark_of_the_point_after_it()
        {
            var start = GuiderHost.Point(1, 100, 100);
            var end = GuiderHost.Point(4);
            foreach (var leg in new[] { new[] { 1, 4, 2 }, new[] { 2, 1, 3 }, new[] { 3, 2, 4 }, new[] { 4, 3, 1 } })
                Assert.True(FieldBookDataModel.Instance().AddFieldBookData(Pt(leg[0]), Pt(leg[1]), Pt(leg[2]), 270.0, 90.0, 100.0));
            _pages = new ProgramFrame(new TrvCalcMainViewModel(), new TrvCalcReferenceViewModel(), new TrvCalcInputViewModel());
            var main = (TrvCalcMainViewModel)_pages.Shown;
            main.PartName = "T1";
            var reference = _pages.Press<TrvCalcReferenceViewModel>(() => main.HeigoCommand.Execute(null));
            (reference.SPt, reference.EPt, reference.InAngle1, reference.Angle1) = (start, end, false, 90.0);
            var input = _pages.Press<TrvCalcInputViewModel>(reference.OnButton5);
            input.SingleInput = false;
            foreach (var no in new[] { 2, 1 })
            {
                (input.SNo, input.ENo) = (no, no);
                input.AddCommand.Execute(null);
            }

            // Points 3 to 4 inserted before point 1: its backsight and station become 3 and 4, whose reading exists.
            input.OnButton1();
            input.SelectedSokIdx = 1;
            (input.SNo, input.ENo) = (3, 4);
            input.AddCommand.Execute(null);
            Assert.Equal(new[] { 2, 3, 4, 1 }, input.SokItems.Select(x => x.PNo));
            Assert.Equal(new[] { "〇", "〇", "〇", "〇" }, input.SokItems.Select(x => x.Yacho));
        }

        [Fact]
        public void A_joint_traverse_shows_again_the_backsight_angle_stored_with_kind_0()
        {
            var start = GuiderHost.Point(1, 100, 100);
            var back = GuiderHost.Point(2, 200, 100);
            var end = GuiderHost.Point(3, 200, 200);
            _pages = new ProgramFrame(new TrvCalcMainViewModel(), new TrvCalcReferenceViewModel(), new TrvCalcInputViewModel());
            var main = (TrvCalcMainViewModel)_pages.Shown;
            main.PartName = "T1";
            var reference = _pages.Press<TrvCalcReferenceViewModel>(() => main.KetugoCommand.Execute(null));
            (reference.SPt, reference.BPt, reference.EPt, reference.TPt) = (start, back, end, null);
            (reference.InAngle1, reference.Angle1, reference.Angle2) = (true, 10.3, 20.4);
            _pages.Press<TrvCalcInputViewModel>(reference.OnButton5);

            // A reference page shown anew (its flag false until it reads kind 0) keeps the angle entered, not the
            // 180 degrees from 2 to 1.
            var again = new TrvCalcReferenceViewModel();
            again.OnShown();
            Assert.True(again.InAngle1);
            Assert.Equal(new[] { 10.3, 20.4 }, new[] { again.Angle1, again.Angle2 });
        }

        [Fact]
        public void The_same_observation_entered_twice_updates_its_record()
        {
            GuiderHost.Point(1, 100, 100);
            GuiderHost.Point(2, 200, 100);
            GuiderHost.Point(3, 200, 200);
            var book = FieldBookDataModel.Instance();
            Assert.True(book.AddFieldBookData(Pt(1), Pt(2), Pt(3), 90.0, 90.0, 100.0));
            Assert.True(book.AddFieldBookData(Pt(1), Pt(2), Pt(3), 90.0, 90.0, 100.02));

            Assert.Equal(100.02, Database.Select<DbFieldBook>().Single().SlopeDistance);
        }

        [Fact]
        public void The_automatic_point_search_passes_over_a_field_book_record_whose_sighted_point_is_gone()
        {
            foreach (var no in new[] { 2, 3 })
                Assert.True(FieldBookDataModel.Instance().AddFieldBookData(Pt(1), Pt(4), Pt(no), 270.0, 90.0, 100.0));
            // Point 2's row leaves the coordinate table; its field book record stays.
            Assert.True(Database.Delete(CoordDataModel.GetPoint(2)));

            Assert.Equal(new[] { 3 }, TrvCalcModel.Instance().AutoGetPno(1, 4));
        }

        private static DbCoordinateExt Pt(int no) => CoordDataModel.GetPoint(no) ?? GuiderHost.Point(no);
    }
}
