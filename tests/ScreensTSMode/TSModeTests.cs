using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Brimeto.Ssi.Interfaces.TotalStation;
using Melvovex.Calc;
using Melvovex.Database;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensTSMode
{
    /// <summary>
    /// GUIDER_3D's total station mode, one page group a test, through its view models on the program frame
    /// (ProgramFrame, as TSModeProgramMasterView) against the stand-in instrument. The instrument stands at the yard's origin, its circle
    /// reading from the yard's north (X), east is Y; the prism is 9 m north, 4 m east and 0.3 m above the axis, the
    /// yard's north wall 30 m away, its east wall 20 m. The site's station is (100, 200, 50), instrument height
    /// 1.5 m, target height 1.2 m, unless a test sets them. The status panel (InstrumentStatusViewModel) starts and
    /// stops the measurements the pages ask for and stores each (MeasureDataModel); it then asks ProgramMasterModel
    /// which program runs, which under Mono cannot load (it builds every view), so GuiderHost.Record hands the stored
    /// measurement on (NotifyMeasure) for it.
    /// </summary>
    [Collection("Melvovex.Setup")]
    public class TSModeTests : IDisposable
    {
        private static readonly double PrismHa = Math.Atan2(4, 9), PrismVa = Math.Atan2(Math.Sqrt(97), 0.3);

        private readonly InstrumentStatusViewModel _status;
        private readonly TSModeDataModel _model = TSModeDataModel.Instance();
        private readonly MeasureDataModel _data = MeasureDataModel.Instance();
        private ProgramFrame _master;

        public TSModeTests()
        {
            GuiderHost.Start();
            _status = GuiderHost.Status;
            GuiderHost.Connect();
            _data.Clear();
            _model.SetInstInfo(new Xyz(100, 200, 50), 1.5);
            _model.SetBackSightInfo(new Xyz(130, 200, 0));
            _model.SetCommonFs(1.2);
        }

        public void Dispose()
        {
            _master?.Dispose();
            GuiderHost.Stop();
        }

        [Fact]
        public void Known_point_setup_turns_the_circle_to_the_backsight_bearing_and_keeps_the_station()
        {
            var known = new TSModeKnownSetupViewModel();
            Show(new TSModeKisetsuMenuViewModel(), known);
            _master.Run(() => ((TSModeKisetsuMenuViewModel)_master.Shown).KisetsuCommand.Execute(typeof(TSModeKnownSetupViewModel)));
            GuiderHost.TurnTo(1, Math.PI / 2);
            Until(() => _master.Shown == known && Math.Abs(_data.HA - 1) < 1e-5);

            _master.Run(() => (known.Height, known.X, known.Y, known.Z) = (1.45, 10, 20, 5));
            _master.Run(() => known.OnButton3());
            Until(() => known.IsPage1);
            _master.Run(() => known.ToPage2Command.Execute(null));
            Until(() => known.IsPage2);
            // The backsight 30 m north and 30 m east of the station: bearing 45°.
            _master.Run(() => (known.XX, known.YY) = (40, 50));
            Assert.Equal(45.0, known.DirectionAngle, 6);
            _master.Run(() => known.OnButton3());

            Until(() => Math.Abs(Angles().HorizontalAngle - Math.PI / 4) < 1e-5 && _master.Ended);
            _master.AssertNoFault();
            var station = ProjectManager.GetContainer<RegTS>().Kisetsu;
            Assert.Equal(new[] { 10, 20, 5, 1.45, 40, 50 }, new[] { station.X, station.Y, station.Z, station.Height, station.BackX, station.BackY });
        }

        [Fact]
        public void Setup_info_accepted_stores_the_station_and_height_edited()
        {
            var info = new TSModeSetupInfoViewModel();
            Show(new TSModeKisetsuMenuViewModel(), info);
            _master.Run(() => ((TSModeKisetsuMenuViewModel)_master.Shown).KisetsuCommand.Execute(typeof(TSModeSetupInfoViewModel)));
            Until(() => _master.Shown == info);
            Assert.Equal(new[] { 100, 200, 50, 1.5 }, new[] { info.X, info.Y, info.Z, info.InstrumentHeight });

            _master.Run(() => (info.X, info.Y, info.Z, info.InstrumentHeight) = (10, 20, 5, 1.45));
            _master.Run(() => info.OnButton3());
            Until(() => _master.Ended);
            _master.AssertNoFault();
            var station = ProjectManager.GetContainer<RegTS>().Kisetsu;
            Assert.Equal(new[] { 10, 20, 5, 1.45 }, new[] { station.X, station.Y, station.Z, station.Height });
        }

        [Fact]
        public void Two_point_setup_without_the_height_sighting_keeps_the_station_height()
        {
            var setup = new TSMode2PointSetupViewModel();
            Show(new TSModeKisetsuMenuViewModel(), setup);
            _master.Run(() => ((TSModeKisetsuMenuViewModel)_master.Shown).KisetsuCommand.Execute(typeof(TSMode2PointSetupViewModel)));
            Until(() => _master.Shown == setup && setup.IsPage0);
            // The prism, then the north wall 10 m east of the sight (without a prism).
            _master.Run(() => (setup.X, setup.Y) = (109, 204));
            _master.Run(() => setup.OnButton3());
            Until(() => setup.IsPage1);
            GuiderHost.TurnTo(PrismHa, PrismVa);
            GuiderHost.Record();
            Until(() => setup.IsPage2);
            var reg = ProjectManager.GetContainer<RegInst>();
            reg.NonPrismStdDev = 5;
            ProjectManager.SetContainer(reg, false);
            _status.IsPrism = false;
            _status.ChangeTargetTypeCommand.Execute(null);
            _master.Run(() => (setup.XX, setup.YY) = (130, 210));
            _master.Run(() => setup.OnButton3());
            Until(() => setup.IsPage3);
            GuiderHost.TurnTo(Math.Atan2(10, 30), Math.PI / 2);
            GuiderHost.Record();
            Until(() => setup.IsPage4);

            // Unuse skips the height sighting; Setting, then the first point as backsight.
            _master.Run(() => setup.OnButton1());
            Until(() => setup.IsPage6);
            _master.Run(() => setup.OnButton3());
            Until(() => setup.IsPage7);
            _master.Run(() => setup.AdoptFirstPointCommand.Execute(null));
            Until(() => _master.Ended);
            _master.AssertNoFault();
            var station = ProjectManager.GetContainer<RegTS>().Kisetsu;
            AssertNear(new[] { 100, 200, 50.0 }, new[] { station.X, station.Y, station.Z });
        }

        [Fact]
        public void A_reading_of_the_prism_is_stored_as_its_coordinate_under_the_number_and_target_height_given()
        {
            // The coordinate button's popup: the number and name of the next record and the target height.
            var jkn = new TSModeJknViewModel();
            _model.JknInputHasNo = true;
            Show();
            _master.Run(() => jkn.OnShown());
            _master.Run(() => (jkn.No, jkn.Name, jkn.Fs) = (7, "P7", 1.3));
            _master.Run(() => jkn.RegistCommand.Execute(null));
            Until(() => _model.RegistCoordId == 7);
            Assert.Equal(("P7", 1.3), (_model.RegistCoordName, _model.GetCommonFs()));
            Assert.Contains(1.3, _model.GetFsList());
            _master.AssertNoFault();

            // The main page's reading in XYZ mode (its OnMeasure asks ProgramMasterModel first, so the test makes the
            // model calls it makes): the prism 9 m north, 4 m east, 0.3 m up.
            GuiderHost.TurnTo(PrismHa, PrismVa);
            _status.IsMeasuring = true;
            _status.MeasureCommand.Execute(null);
            Until(() => Math.Abs(_data.SD - Math.Sqrt(97.09)) < 0.001);
            var coord = _model.CalcCoord(_data.HA, _data.VA, _data.SD);
            Assert.True(_model.UpsertZa(_model.RegistCoordId, _model.RegistCoordName, coord));

            var row = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", 7));
            Assert.Equal("P7", row.Name);
            AssertNear(new[] { 109, 204, 50 + 1.5 + 0.3 - 1.3 }, new[] { row.X, row.Y, row.Z });
        }

        [Fact]
        public void Angle_setting_out_on_one_point_gives_the_point_on_the_plane_across_the_sight_and_stores_it()
        {
            var result = new TSModeKadodashiResultViewModel();
            Show(new TSModeKadodashiMenuViewModel(), new TSModeKadodashi1PointViewModel(), new TSModeKadodashi2PointViewModel(), result);
            _master.Run(() => ((TSModeKadodashiMenuViewModel)_master.Shown).KadodashiCommand.Execute(typeof(TSModeKadodashi1PointViewModel)));
            _master.WaitFor<TSModeKadodashi1PointViewModel>();
            GuiderHost.TurnTo(PrismHa, PrismVa);
            GuiderHost.Record();
            Until(() => _master.Shown == result);

            // 10° to the right, level: the plane across the first sight is met 9.849 m·tan 10° east of the prism's
            // sight, square to it, at the axis' height.
            GuiderHost.TurnTo(PrismHa + Math.PI / 18, Math.PI / 2);
            var across = Math.Sqrt(97) * Math.Tan(Math.PI / 18);
            var expected = new[] { 109 - across * 4 / Math.Sqrt(97), 204 + across * 9 / Math.Sqrt(97), 50 + 1.5 - 1.2 };
            Until(() => Near(expected, Shown(result.StrX, result.StrY, result.StrZ)));

            _master.Run(() => (_model.RegistCoordId, _model.RegistCoordName) = (3, "K3"));
            // The record key stores the point shown.
            _status.RecordCommand.Execute(null);
            Until(() => _model.RegistCoordId != 3);
            var row = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", 3));
            AssertNear(expected, new[] { row.X, row.Y, row.Z });
            _master.AssertNoFault();
        }

        [Fact]
        public void Centring_on_the_face_gives_the_point_above_it_on_the_plane_across_the_sight()
        {
            var result = CentreOnTheFace();

            // Sighting 45° up in the face's direction: as high above the axis as the face is far, 9.849 m.
            GuiderHost.TurnTo(PrismHa, Math.PI / 4);
            var expected = new[] { 109, 204, 50 + Math.Sqrt(97) + 1.5 - 1.2 };
            Until(() => Near(expected, Shown(result.StrX, result.StrY, result.StrZ)));
            Assert.Equal("0.000m", result.R);
            _master.AssertNoFault();
        }

        [Fact]
        public void Centring_stores_no_point_while_the_sight_misses_the_face()
        {
            var result = CentreOnTheFace();
            GuiderHost.TurnTo(PrismHa, Math.PI / 4);
            Until(() => result.StrX != "");

            // Turned away from the face: no point is shown, and the record key stores none.
            GuiderHost.TurnTo(PrismHa + Math.PI, Math.PI / 2);
            Until(() => result.StrX == "");
            _master.Run(() => (_model.RegistCoordId, _model.RegistCoordName) = (3, "S3"));
            _status.RecordCommand.Execute(null);
            _master.Run(() => { });
            _master.AssertNoFault();
            Assert.Null(Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", 3)));
        }

        [Fact]
        public void A_radial_missing_line_gives_the_distances_and_grade_between_two_wall_points()
        {
            var reg = ProjectManager.GetContainer<RegInst>();
            reg.NonPrismStdDev = 5;
            ProjectManager.SetContainer(reg, false);
            _status.IsPrism = false;
            _status.ChangeTargetTypeCommand.Execute(null);

            var radial = new TSModeTaihenHoushaViewModel();
            Show(new TSModeTaihenMenuViewModel(), new TSModeTaihenRenzokuViewModel(), radial);
            _master.Run(() => ((TSModeTaihenMenuViewModel)_master.Shown).TaihenCommand.Execute(typeof(TSModeTaihenHoushaViewModel)));
            Until(() => _master.Shown == radial);
            // A on the north wall 10 m east, level (30, 10, 0); B on the east wall 2 m up (0, 20, 2).
            GuiderHost.TurnTo(Math.Atan2(10, 30), Math.PI / 2);
            GuiderHost.Record();
            Until(() => radial.IsVisiblePoint2);
            GuiderHost.TurnTo(Math.PI / 2, Math.Atan2(20, 2));
            GuiderHost.Record();
            Until(() => radial.IsVisiblePointResult && radial.VP != null);

            AssertNear(new[] { Math.Sqrt(1004), Math.Sqrt(1000), 2, Math.Round(2 / Math.Sqrt(1000) * 100, 2) },
                new[] { radial.SD, radial.HD, radial.VD, radial.VP }.Select(Number).ToArray());
            _master.AssertNoFault();
        }

        [Fact]
        public void Remote_elevation_on_one_point_gives_the_height_of_the_point_sighted_above_it()
        {
            var remote = new TSModeEnkakuSokViewModel();
            Show(remote);
            _master.Run(() => remote.OnePointCommand.Execute(null));
            Until(() => remote.IsPage1);
            _master.Run(() => remote.GH = 1.2);
            _master.Run(() => remote.OnButton3());
            Until(() => remote.IsPage2);
            GuiderHost.TurnTo(PrismHa, PrismVa);
            GuiderHost.Record();
            Until(() => remote.IsPage4);

            // 45° up over the prism: 9.849 m above the axis, 9.549 m above the prism, plus the 1.2 m given.
            GuiderHost.TurnTo(PrismHa, Math.PI / 4);
            Until(() => Near(new[] { Math.Sqrt(97) - 0.3 + 1.2, 0 }, Shown(remote.PZVal, remote.PXVal)));
            _master.AssertNoFault();
        }

        [Fact]
        public void Staking_out_a_coordinate_shows_how_far_the_prism_is_from_it()
        {
            // The conditions popup: measuring without tracking.
            var conditions = new TSModeSokJknSetteiViewModel();
            Show(new TSModeSokusetsuViewModel(), new TSModeSokSuiheiViewModel(), new TSModeSokKousaViewModel(), new TSModeSokInputViewModel());
            _master.Run(() => conditions.OnShown());
            _master.Run(() => conditions.ChangeTracking = false);
            _master.Run(() => conditions.OnAcceptAsync());
            Until(() => !ProjectManager.GetContainer<RegStakeout>().ChangeTracking);

            _master.Run(() => ((TSModeSokusetsuViewModel)_master.Shown).SokusetsuZahyoCommand.Execute(typeof(TSModeSokInputViewModel)));
            var input = _master.WaitFor<TSModeSokInputViewModel>();
            // The point 1.5 m north of the prism: 10.5 m north and 4 m east of the station.
            _master.Run(() => (input.X, input.Y, input.CheckZ) = (110.5, 204, false));
            _master.Run(() => input.OnButton3());
            var turning = _master.WaitFor<TSModeSokSuiheiViewModel>();
            AssertNear(new[] { Math.Sqrt(126.25) }, Shown(turning.HdVal));

            GuiderHost.TurnTo(PrismHa, PrismVa);
            GuiderHost.Record();
            Until(() => _master.Shown is TSModeSokKousaViewModel k && !double.IsNaN(Number(k.Hd_Fr_Val)));
            var staking = (TSModeSokKousaViewModel)_master.Shown;
            // The angle still to turn is the point's bearing less the prism's; across and along its line.
            var rest = Math.Atan2(4, 10.5) - PrismHa;
            AssertNear(new[] { Math.Abs(Math.Sqrt(126.25) * Math.Sin(rest)), Math.Sqrt(126.25) - Math.Sqrt(97) * Math.Cos(rest) },
                Shown(staking.Ha_Lr_Val, staking.Hd_Fr_Val));
            _master.AssertNoFault();
        }

        // Centring with one sighting on the face, up to its result page.
        private TSModeShindashiResultViewModel CentreOnTheFace()
        {
            var result = new TSModeShindashiResultViewModel();
            Show(new TSModeShindashiMenuViewModel(), new TSModeShindashi1PointViewModel(), new TSModeShindashi2PointViewModel(), result);
            _master.Run(() => ((TSModeShindashiMenuViewModel)_master.Shown).ShindashiCommand.Execute(typeof(TSModeShindashi1PointViewModel)));
            _master.WaitFor<TSModeShindashi1PointViewModel>();
            GuiderHost.TurnTo(PrismHa, PrismVa);
            GuiderHost.Record();
            Until(() => _master.Shown == result);
            return result;
        }

        private void Show(params BaseTSModeProgramViewModel[] pages)
        {
            _master = new ProgramFrame(pages);
        }

        private static Brimeto.Ssi.SphericalAngles Angles()
        {
            return SensorManager.GetInterface<ISsiIdleAngles>().GetIdleAngles();
        }


        private static void Until(Func<bool> condition, [CallerLineNumber] int line = 0)
        {
            Assert.True(GuiderHost.WaitUntil(condition), "waited in vain at line " + line);
        }

        /// <summary>The number a page shows ("9.849m", "5.55 %", "0.609 m"); NaN for none.</summary>
        private static double Number(string shown)
        {
            var text = new string((shown ?? "").TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : double.NaN;
        }

        private static double[] Shown(params string[] shown)
        {
            return shown.Select(Number).ToArray();
        }

        private static bool Near(double[] expected, double[] actual)
        {
            return expected.Zip(actual, (e, a) => Math.Abs(e - a) <= 0.003).All(x => x);
        }

        private static void AssertNear(double[] expected, double[] actual)
        {
            Assert.True(Near(expected, actual), $"expected {string.Join(", ", expected)}, got {string.Join(", ", actual)}");
        }
    }
}
