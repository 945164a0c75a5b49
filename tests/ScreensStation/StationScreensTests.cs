using System;
using System.Linq;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensStation
{
    /// <summary>
    /// GUIDER_3D's station, coordinate collection and stakeout programs, page by page through their view models,
    /// against the stand-in instrument and a new site. The instrument's trunnion axis stands 1.5 m above the ground
    /// at the site's origin of the yard (X north, Y east): the north wall 30 m off, the east wall 20 m off, the
    /// prism 9 m north, 4 m east and 0.3 m above the axis (stubs/GuiderDriver/src/Instrument.cs). The horizontal
    /// angle reads zero north (no test changes it).
    /// </summary>
    [Collection("Melvovex.Setup")]
    public class StationScreensTests : IDisposable
    {
        private ProgramFrame _pages;

        public StationScreensTests()
        {
            GuiderHost.Start();
        }

        public void Dispose()
        {
            _pages?.Dispose();
            GuiderHost.Stop();
        }

        [Fact]
        public void The_station_is_worked_out_from_two_known_points_and_registered()
        {
            GuiderHost.Connect(prism: false);
            // The station is X 100, Y 200, ground Z 10; the level line of sight meets the walls at these points.
            GuiderHost.Point(1, 130, 200, 11.5, "A");
            GuiderHost.Point(2, 100, 220, 11.5, "B");
            _pages = new ProgramFrame(new CalcInstrumentCoordMenuViewModel(), new CalcInstrumentCoordViewModel(),
                                      new CalcInstrumentCoordResultViewModel(), new CalcInstrumentHeightViewModel());
            var menu = (CalcInstrumentCoordMenuViewModel)_pages.Shown;
            var observe = _pages.Press<CalcInstrumentCoordViewModel>(() => menu.CalcXYPageCommand.Execute(null));

            foreach (var (no, ha) in new[] { (1, 0.0), (2, Math.PI / 2) })
            {
                GuiderHost.TurnTo(ha, Math.PI / 2);
                observe.SelectCoord = CoordDataModel.GetPoint(no);
                observe.H = 0;
                Record(() => CalcInstrumentCoordModel.Instance().PointInfoList.Count == no);
            }
            var result = _pages.Press<CalcInstrumentCoordResultViewModel>(observe.OnButton3);
            result.H = 1.5;
            Assert.Equal(100.0, result.X, 3);
            Assert.Equal(200.0, result.Y, 3);
            Assert.Equal(10.0, result.Z, 3);

            _pages.Run(result.OnButton5);
            Assert.True(GuiderHost.WaitUntil(() => Database.SelectFirst<DbCalcInstCoord>(WhereSelector.Gen("InstCoordId", 3)) != null));
            AssertPoint(3, 100, 200, 10);
            var header = Database.SelectFirst<DbCalcInstCoord>(WhereSelector.Gen("InstCoordId", 3));
            Assert.Equal(_pages.Part.Id, header.PartId);
            Assert.Equal(1.5, header.Hi);
            Assert.Equal(new[] { 1, 2 }, Database.Select<DbCalcInstData>(WhereSelector.Gen("CalcInstID", header.Id)).Select(d => d.CoordNo));
            _pages.AssertEnded();
            // The next programs start from this station.
            Assert.Equal(3, InstrumentDataModel.Instance().LastInstrumentPoint.No);
            Assert.Equal(1.5, InstrumentDataModel.Instance().LastInstrumentHeight);
        }

        [Fact]
        public void Two_points_are_collected_from_the_station_into_the_site()
        {
            var collect = StartCollect();
            // The east wall, level; then the ground 6 m south.
            GuiderHost.TurnTo(Math.PI / 2, Math.PI / 2);
            // Each shot is recorded and the page goes on to the next point number.
            Record(() => collect.Model.SelectCoord.No == 4);
            GuiderHost.TurnTo(Math.PI, Math.PI - Math.Atan(6 / 1.5));
            Record(() => collect.Model.SelectCoord.No == 5);

            AssertPoint(3, 100, 220, 11.5);
            AssertPoint(4, 94, 200, 10);
            var shots = Database.Select<DbCollectData>(WhereSelector.Gen("CoordCollectID", CoordCollectModel.Instance().ID));
            Assert.Equal(new[] { 3, 4 }, shots.Select(d => d.CoordNo));
            _pages.AssertNoFault();
        }

        [Fact]
        public void A_reading_that_comes_in_while_a_shot_is_recorded_is_not_recorded_again()
        {
            var collect = StartCollect();
            GuiderHost.TurnTo(Math.PI / 2, Math.PI / 2);
            // The record key's continuous measurement hands in a further reading right after the shot.
            GuiderHost.Record();
            MeasureDataModel.Instance().NotifyMeasure();
            Assert.True(GuiderHost.WaitUntil(() => collect.Model.SelectCoord.No == 4), "No " + collect.Model.SelectCoord.No);
            _pages.AssertNoFault();

            Assert.Equal(4, collect.Model.SelectCoord.No);
            Assert.Equal(new[] { 3 }, Database.Select<DbCollectData>(WhereSelector.Gen("CoordCollectID", CoordCollectModel.Instance().ID)).Select(d => d.CoordNo));
        }

        [Fact]
        public void A_part_without_a_setup_of_its_own_gets_a_new_setup_row()
        {
            GuiderHost.Point(1, 100, 200, 10, "ST");
            GuiderHost.Point(2, 130, 200, 11.5, "BS");
            var model = CoordCollectModel.Instance();
            model.ClearData();
            model.InstSelectCoord = CoordDataModel.GetPoint(1);
            model.BackSelectCoord = CoordDataModel.GetPoint(2);
            var first = ProjectSally.PartManager.InsertPart("C1", ProjectSally.ProgramType.CoordCollect);
            Assert.True(model.RecodeData(first));
            // The second part starts from the first one's setup, in a row of its own.
            var second = ProjectSally.PartManager.InsertPart("C2", ProjectSally.ProgramType.CoordCollect);
            model.Init(second);
            Assert.True(model.RecodeData(second));

            Assert.Equal(new[] { first, second }, Database.Select<DbCoordCollect>().OrderBy(x => x.Id).Select(x => x.PartId));
        }

        [Fact]
        public void A_point_is_staked_out_to_the_prism_and_its_differences_are_stored()
        {
            GuiderHost.Connect();
            GuiderHost.Point(1, 100, 200, 10, "ST");
            GuiderHost.Point(2, 130, 200, 11.5, "BS");
            // The point to stake out: 0.2 m beyond the prism's pole on the line from the station, 0.1 m right of
            // it and 0.1 m higher (the pole stands 9 m north and 4 m east, its prism 1.8 m above the ground).
            var d = Math.Sqrt(97);
            GuiderHost.Point(3, 100 + (9 * (d + 0.2) - 4 * 0.1) / d, 200 + (4 * (d + 0.2) + 9 * 0.1) / d, 10.1, "P1");
            _pages = new ProgramFrame(new StakeoutSetupViewModel(), new StakeoutStartViewModel(), new StakeoutHorizontalViewModel(),
                                      new StakeoutDistanceViewModel(), new StakeoutCoordSurveyViewModel(), new StakeoutHeightSurveyViewModel());
            var setup = (StakeoutSetupViewModel)_pages.Shown;
            // Typed point numbers: the coordinate input control gives the rows read from the site.
            setup.Model.InstrumentPoint = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", 1));
            setup.Model.BacksightPoint = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", 2));
            setup.Model.InstrumentHeight = 1.5;
            // The conditions popup: measure without switching to tracking.
            var condition = new StakeoutConditionViewModel();
            condition.OnShown();
            condition.ChangeTracking = false;
            Assert.True(condition.OnAccept());
            // Point registration stores the setup, then its popup (which Mono cannot show) adds the point.
            _pages.Run(setup.OnButton1);
            Assert.True(GuiderHost.WaitUntil(() => _pages.Part != null && Database.SelectFirst<DbStakeoutSetup>(WhereSelector.Gen("PartId", _pages.Part.Id)) != null));
            var add = new AddStakeoutPointViewModel();
            add.Attributes(Database.SelectFirst<DbStakeoutSetup>(WhereSelector.Gen("PartId", _pages.Part.Id)));
            add.OnShown();
            add.FromNo = add.ToNo = 3;
            add.AddCommand.Execute(null);
            Assert.True(add.OnAccept());

            GuiderHost.TurnTo(0, Math.PI / 2);
            var start = _pages.Press<StakeoutStartViewModel>(setup.OnButton5);
            Assert.Equal(3, start.Model.StakeoutPoint.No);
            start.Model.StakeoutHeight = 1.8;
            var turn = _pages.Press<StakeoutHorizontalViewModel>(() => start.StakeoutMainCommand.Execute(null));
            turn.OnButton2();
            // The rod is held at the pole: the instrument sights its prism, and the record key starts measuring.
            GuiderHost.TurnTo(Math.Atan2(4, 9), Math.Atan2(d, 0.3));
            Record(() => (_pages.Shown as StakeoutDistanceViewModel)?.UpDown != null);
            var stake = (StakeoutDistanceViewModel)_pages.Shown;
            _pages.Press<StakeoutStartViewModel>(stake.OnButton5);

            var shot = Database.SelectFirst<DbCollectDataExt>(WhereSelector.Gen("PartId", _pages.Part.Id));
            Assert.Equal(3, shot.CoordNo);
            Assert.True(shot.EndFlg);
            Assert.Equal(Math.Sqrt(97.09), shot.SD, 0.002);
            Assert.Equal(0.1, shot.LeftRightDiff, 0.002);
            Assert.Equal(0.2, shot.FrontBackDiff, 0.002);
            Assert.Equal(0.1, shot.HeightDiff, 0.002);
            Assert.True(Database.SelectFirst<DbStakeoutData>(WhereSelector.Gen("StakeoutCoordId", CoordDataModel.GetPoint(3).Id)).Complete);
            Assert.Null(start.Model.StakeoutPoint);
            _pages.AssertNoFault();
        }

        [Fact]
        public void A_height_surveyed_with_a_typed_vertical_angle_is_registered_as_shown()
        {
            GuiderHost.Connect();
            GuiderHost.Point(1, 100, 200, 10, "ST");
            GuiderHost.Point(2, 130, 200, 11.5, "BS");
            GuiderHost.Point(3, 109, 204, 10, "P1");
            _pages = new ProgramFrame(new StakeoutSetupViewModel(), new StakeoutStartViewModel(), new StakeoutHeightSurveyViewModel());
            var setup = (StakeoutSetupViewModel)_pages.Shown;
            setup.Model.InstrumentPoint = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", 1));
            setup.Model.BacksightPoint = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", 2));
            setup.Model.InstrumentHeight = 1.5;
            GuiderHost.TurnTo(0, Math.PI / 2);
            var start = _pages.Press<StakeoutStartViewModel>(setup.OnButton5);
            // The point picked from the stakeout list; its height is surveyed with a level sight typed in.
            start.Model.StakeoutPoint = CoordDataModel.GetPoint(3);
            var height = _pages.Show<StakeoutHeightSurveyViewModel>();
            height.Hi = 1.5;
            height.Ht = 1.8;
            height.Va = 90;
            // The record key measures the distance to the prism (0.3 m above the axis), then records the height shown.
            GuiderHost.TurnTo(Math.Atan2(4, 9), Math.Atan2(Math.Sqrt(97), 0.3));
            GuiderHost.Record();
            Assert.True(GuiderHost.WaitUntil(() => !double.IsNaN(height.Sd)));
            Assert.Equal(9.7, height.SurveyHeight, 3);
            GuiderHost.Status.RecordCommand.Execute(null);
            _pages.Run(() => height.RegistCommand.Execute(null));

            Assert.Equal(9.7, Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", 3)).Z, 3);
            _pages.AssertNoFault();
        }

        [Fact]
        public void A_stakeout_point_whose_backsight_was_deleted_is_listed_as_lacking_a_coordinate()
        {
            var station = GuiderHost.Point(1, 100, 200, 10, "ST");
            var backsight = GuiderHost.Point(2, 130, 200, 11.5, "BS");
            var point = GuiderHost.Point(3, 110, 200, 10, "P1");
            Assert.True(CoordDataModel.Instance().DeleteCoord(backsight));
            var setup = new DbStakeoutSetup(0, station.Id, backsight.Id, 1.5, true);
            var row = new DbStakeoutDataProvider(new DbStakeoutData(setup.Id, point.Id, 0), setup);
            Assert.Equal(ProjectSally.Properties.Resources.NullCoordinate, row.Remarks);
        }

        [Fact]
        public void The_reference_check_gives_direction_distances_and_slope_between_two_points()
        {
            GuiderHost.Point(1, 100, 200, 10, "A");
            GuiderHost.Point(2, 130, 240, 12, "B");
            _pages = new ProgramFrame(new CheckReferenceViewModel());
            var check = (CheckReferenceViewModel)_pages.Shown;
            check.APoint = CoordDataModel.GetPoint(1);
            check.BPoint = CoordDataModel.GetPoint(2);
            // Worked out by hand: 30 m north and 40 m east, 2 m up.
            Assert.Equal(new[] { "53-07-48", "50.000", "50.040", "2.000", "4.00" }, check.CheckData.Select(r => r.Result));
        }

        /// <summary>
        /// The coordinate collection set up at point 1 (X 100, Y 200, ground Z 10) with its backsight 2 due north, on its
        /// page for point 3 without a target height.
        /// </summary>
        private CoordCollectRecodeViewModel StartCollect()
        {
            GuiderHost.Connect(prism: false);
            GuiderHost.Point(1, 100, 200, 10, "ST");
            GuiderHost.Point(2, 130, 200, 11.5, "BS");
            _pages = new ProgramFrame(new CoordCollectViewModel(), new CoordCollectRecodeViewModel(), new CoordCollectOverallViewModel());
            var setup = (CoordCollectViewModel)_pages.Shown;
            setup.Model.InstSelectCoord = CoordDataModel.GetPoint(1);
            setup.Model.BackSelectCoord = CoordDataModel.GetPoint(2);
            setup.Model.Hi = 1.5;
            // Sighting the backsight due north reads zero.
            GuiderHost.TurnTo(0, Math.PI / 2);
            var collect = _pages.Press<CoordCollectRecodeViewModel>(setup.OnButton5);
            collect.Model.SelectCoord = new DbCoordinateExt(3, "P1");
            collect.Model.TH = 0;
            return collect;
        }

        private static void AssertPoint(int no, double x, double y, double z)
        {
            var point = CoordDataModel.GetPoint(no);
            Assert.Equal(x, point.X, 0.002);
            Assert.Equal(y, point.Y, 0.002);
            Assert.Equal(z, point.Z, 0.002);
        }

        /// <summary>Presses the record key of the status panel and waits until the page has taken the shot.</summary>
        private void Record(Func<bool> taken)
        {
            GuiderHost.Record();
            Assert.True(GuiderHost.WaitUntil(taken), string.Join("; ", _pages.Errors));
        }
    }
}
