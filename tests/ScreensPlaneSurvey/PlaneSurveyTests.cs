using System;
using System.Linq;
using Melvovex.Calc;
using Melvovex.Database;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensPlaneSurvey
{
    /// <summary>
    /// GUIDER_3D's plane survey program (ProgramSelectView's first button) through its pages' and popups' view
    /// models, against the stand-in instrument (in a walled yard, measuring the walls by direct reflex) and a new site
    /// holding an instrument point (1) and a back sight point (2).
    /// </summary>
    [Collection("Melvovex.Setup")]
    public class PlaneSurveyTests : IDisposable
    {
        private ProgramFrame _pages;

        public PlaneSurveyTests()
        {
            GuiderHost.Start();
            // Direct reflex shots, taken when their precision is within 5 mm (the instrument's target settings).
            GuiderHost.Connect(prism: false);
            GuiderHost.Point(1, 0, 0, 0, "IP");
            GuiderHost.Point(2, 9, 4, 0, "BS");
        }

        public void Dispose()
        {
            _pages?.Dispose();
            PlaneSurveyInstPointModel.Instance().PartDataClear();
            GuiderHost.Stop();
        }

        [Fact]
        public void Sets_up_the_station_measures_two_coded_points_and_calculates_the_field_book()
        {
            _pages = new ProgramFrame(new PlaneSurveyViewModel(), new PlaneSurveyInstPointViewModel(), new PlaneSurveyBackSightViewModel(),
                new PlaneSurveyViewModel2(), new PlaneSurveyF2ViewModel(), new PlaneSurveyReMeasureViewModel(), new PlaneSurveyAutoMeasureViewModel()) { PartName = "P1" };
            var first = (PlaneSurveyViewModel)_pages.Shown;
            var setup = _pages.Press<PlaneSurveyInstPointViewModel>(() => first.NextPageCommand.Execute(null));
            setup.Model.SelectCoord = CoordDataModel.GetPointFormFull(1);
            setup.Model.Hi = 1.45;
            var backSight = _pages.Press<PlaneSurveyBackSightViewModel>(setup.OnButton5);

            // The back sight: angles only, recorded with the instrument bar's record button.
            TurnTo(0.4, 1.55);
            backSight.Model.SelectCoord = CoordDataModel.GetPointFormFull(2);
            GuiderHost.Status.RecordCommand.Execute(null);
            var points = _pages.WaitFor<PlaneSurveyViewModel2>();

            var measured = new double[5];
            foreach (var p in new[] { new { No = 3, Code = 9998.0, Ha = 1.0 }, new { No = 4, Code = 9999.0, Ha = 5.5 } })
            {
                TurnTo(p.Ha, 1.62);
                points.Model.SelectCoord = new DbCoordinateExt(p.No, "P" + p.No);
                points.Model.FCode = p.Code;
                GuiderHost.Record();
                measured[p.No] = MeasureDataModel.Instance().SD;
                Assert.True(GuiderHost.WaitUntil(() => Database.Select<DbCollimationData>(WhereSelector.Gen("CoordNo", p.No)).Any()));
            }

            var station = Database.Select<DbTsuikaiStation>().Single();
            Assert.Equal(1, station.InstCoordNo);
            Assert.Equal(1.45, station.Hi);
            Assert.Equal(DateTime.Today, station.StartDate.Date);
            Assert.Equal("P1", _pages.Part.Name);
            var rows = Database.Select<DbCollimationData>(WhereSelector.Gen("TsuikaiStationID", station.Id)).OrderBy(x => x.CoordNo).ToList();
            Assert.Equal(new[] { 2, 3, 4 }, rows.Select(x => x.CoordNo));
            Assert.Equal(new[] { (int)TsuikaiPointType.BackSight, (int)TsuikaiPointType.Collimation, (int)TsuikaiPointType.Collimation }, rows.Select(x => x.TsuikaiType));
            Assert.Equal(new[] { 9998.0, 9999.0 }, rows.Skip(1).Select(x => x.FCode));
            Assert.Equal(new[] { 0.4, 1.0, 5.5 }, rows.Select(x => Math.Round(x.HA, 5)));
            Assert.Equal(new[] { measured[3], measured[4] }, rows.Skip(1).Select(x => x.SD1));

            // The field book of the part (the plane survey's "calculate field book" popup, as its OK shows it).
            var calc = new PlaneSurveyCalcFieldBookViewModel();
            calc.Attributes(_pages.Part);
            calc.OnShown();
            Assert.Single(calc.DataList);
            _pages.Run(() => calc.CalculateCommand.Execute(null));
            Assert.True(GuiderHost.WaitUntil(() => Database.Select<DbFieldBook>().Count() == 2));
            foreach (var row in rows.Skip(1))
            {
                var book = Database.Select<DbFieldBook>().Single(x => x.CollimationId == CoordDataModel.GetPoint(row.CoordNo).Id);
                Assert.Equal(CoordDataModel.GetPoint(2).Id, book.BacksightId);
                // The angle from the back sight, and the horizontal distance of the slope distance.
                Assert.Equal(AngUtil.Normalize(row.HA - 0.4), book.HorizontalAngle, 4);
                Assert.Equal(row.SD1 * Math.Sin(row.VA), book.SlopeDistance, 2);
            }
            // Under Mono only the master models' views (ProgramMasterModel, PopupMasterModel) fail.
            _pages.AssertNoFault();
        }

        [Fact]
        public void Accuracy_check_judges_each_point_against_the_grade_limits()
        {
            // A station whose back sight (2) and two multilateral points (3, 4) were measured on both faces, as the
            // pages record them: angles in degrees-minutes-seconds (ddd.mmss).
            StartFirstGradeStation();
            Record(new PlaneSurveyPointInfoBackSightModel(), 2, 0, 0.0000, 90.0000, double.NaN, double.NaN);
            Record(new PlaneSurveyPointInfoBackSightModel(), 2, 1, 180.0002, 270.0000, double.NaN, double.NaN);
            Record(new PlaneSurveyPointInfoCollimationModel(), 3, 0, 45.0000, 89.5950, 30.002, 30.004);
            Record(new PlaneSurveyPointInfoCollimationModel(), 3, 1, 225.0006, 270.0014, 30.003, 30.005);
            Record(new PlaneSurveyPointInfoCollimationModel(), 4, 0, 300.0000, 85.0000, double.NaN, double.NaN);
            Record(new PlaneSurveyPointInfoCollimationModel(), 4, 1, 120.0014, 275.0000, double.NaN, double.NaN);

            var check = new PlaneSurveyAccuracyCheckViewModel();
            check.OnShown();
            var p3 = check.MeasureList.Single(x => x.No == 3);
            var p4 = check.MeasureList.Single(x => x.No == 4);
            // Point 3: 45-00-00 on the left face, 225-00-06 less 180-00-02 on the right: 4" apart, within 8";
            // distances 30.002 to 30.005: 3 mm, within 20 mm; vertical constant 89-59-50 + 270-00-14: 4".
            Assert.Equal("-4", p3.StrDiffMeasure);
            Assert.Equal("3", p3.StrDiffDistance);
            Assert.Equal("360-00-04", p3.Const);
            Assert.Equal("○", p3.Indexstr);
            // Point 4: 300-00-00 against 120-00-14 less 180-00-02: 12" apart, over 8".
            Assert.Equal("-12", p4.StrDiffMeasure);
            Assert.Equal("×", p4.Indexstr);
            // The constants of the multilateral points spread from 0" (back sight, point 4) to 4" (point 3): within 10".
            check.IsMultilateralPoint = true;
            Assert.Equal("0-00-04", check.DiffConst);
            Assert.Equal("3", check.MaxNo);
            Assert.Equal("○", check.IsVaild);
            Assert.True(check.IsButtonEnable1);
        }

        [Fact]
        public void A_recorded_sighting_read_twice_gives_its_angles_both_times()
        {
            var station = PlaneSurveyInstPointModel.Instance();
            station.SelectCoord = CoordDataModel.GetPointFormFull(1);
            Assert.True(station.RecodeData(PartManager.InsertPart("P3", ProgramType.PlaneSurvey)));
            Record(new PlaneSurveyPointInfoCollimationModel(), 3, 0, 45.3000, 89.5950, 30.002, 30.004);

            Assert.Equal(45.3, station.GetDataCollimation().HA, 6);
            Assert.Equal(45.3, station.GetDataCollimation().HA, 6);
        }

        [Fact]
        public void Accuracy_check_fails_a_point_whose_distances_spread_over_the_limit()
        {
            StartFirstGradeStation();
            Record(new PlaneSurveyPointInfoBackSightModel(), 2, 0, 0.0000, 90.0000, double.NaN, double.NaN);
            Record(new PlaneSurveyPointInfoBackSightModel(), 2, 1, 180.0000, 270.0000, double.NaN, double.NaN);
            // Point 3: the angles agree, but the distances of the two faces are 50 mm apart, over 20 mm.
            Record(new PlaneSurveyPointInfoCollimationModel(), 3, 0, 45.0000, 90.0000, 30.002, 30.002);
            Record(new PlaneSurveyPointInfoCollimationModel(), 3, 1, 225.0000, 270.0000, 30.052, 30.052);

            var check = new PlaneSurveyAccuracyCheckViewModel();
            check.OnShown();
            var p3 = check.MeasureList.Single(x => x.No == 3);
            Assert.Equal("50", p3.StrDiffDistance);
            Assert.Equal("×", p3.Indexstr);
        }

        // First-grade limits for multilateral points (the survey settings popup, accepted), and a station on point 1
        // of a new part.
        private static void StartFirstGradeStation()
        {
            var settings = new PlaneSurveySettingViewModel();
            settings.OnShown();
            settings.FisrtGradeCommand.Execute(null);
            Assert.True(settings.OnAccept());
            var station = PlaneSurveyInstPointModel.Instance();
            station.SelectCoord = CoordDataModel.GetPointFormFull(1);
            Assert.True(station.RecodeData(PartManager.InsertPart("P2", ProgramType.PlaneSurvey)));
        }

        private static void Record(PlaneSurveyPointInfoBaseModel point, int no, int pair, double ha, double va, double sd1, double sd2)
        {
            point.SelectCoord = CoordDataModel.GetPointFormFull(no) ?? new DbCoordinateExt(no, "P" + no);
            point.Order = no;
            point.HA = ha;
            point.VA = va;
            point.SD1 = sd1;
            point.SD2 = sd2;
            var type = point is PlaneSurveyPointInfoBackSightModel ? TsuikaiPointType.BackSight : TsuikaiPointType.Collimation;
            Assert.True(point.RecodeData(pair, 9, TsuikaiType.Multilateral, type));
        }

        private static void TurnTo(double ha, double va)
        {
            GuiderHost.TurnTo(ha, va);
            // The instrument bar shows the angles once the idle angles reach it.
            Assert.True(GuiderHost.WaitUntil(() => Math.Abs(MeasureDataModel.Instance().HA - ha) < 1e-5));
        }
    }
}
