using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Melvovex.Calc;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Sde;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensCalc
{
    /// <summary>
    /// The point survey program's pages with the stand-in instrument, which stands in a walled yard (its walls 30 m
    /// north, 20 m east and 12 m south of it, its axis 1.5 m above the ground) and measures to the walls.
    /// </summary>
    [Collection("Melvovex.Setup")]
    public class PointSurveyTests : IDisposable
    {
        private ProgramFrame _pages;

        public PointSurveyTests()
        {
            GuiderHost.Start();
            GuiderHost.Connect(prism: false);
            Assert.True(VisionManager.StartVideo(CameraInformation.Low, 1));
            Assert.True(GuiderHost.WaitUntil(() => VisionManager.Container != null && SensorManager.IsQueueEmpty));
        }

        public void Dispose()
        {
            _pages?.Dispose();
            GuiderHost.Stop();
        }

        [Fact]
        public void Resection_on_three_wall_points_sets_up_the_station()
        {
            // The station is at (1000, 2000, 50), X north, Y east; the instrument reads its angles 1 rad off north.
            // The targets are marks on the walls at the height of the instrument's axis (target height 0).
            GuiderHost.TurnTo(0, Math.PI / 2);
            Orient(() => AngleManager.SetHorizontalAngle(Ha(), 1.0));
            var known = new[] { GuiderHost.Point(1, 1030, 2000, 51.5), GuiderHost.Point(2, 1000, 2020, 51.5), GuiderHost.Point(3, 988, 2000, 51.5) };

            _pages = new ProgramFrame(new PointSurveyResectionViewModel());
            var page = (PointSurveyResectionViewModel)_pages.Shown;
            page.Model.InstrumentHeight = 1.5;
            for (var i = 0; i < known.Length; i++)
            {
                GuiderHost.TurnTo(1.0 + i * Math.PI / 2, Math.PI / 2);
                page.KnownPoint = known[i];
                GuiderHost.Record();
                Assert.True(GuiderHost.WaitUntil(() => page.MeasuredPoints.Count == i + 1));
            }

            page.CalcCommand.Execute(null);
            Assert.True(page.CanSetup);
            Assert.Equal(1000.0, page.CalcData.Result.X, 3);
            Assert.Equal(2000.0, page.CalcData.Result.Y, 3);
            Assert.Equal(50.0, page.CalcData.Result.Z, 3);

            Orient(() => page.SetupCommand.Execute(null));
            Assert.Equal(typeof(PointSurveyMainViewModel), _pages.Jumped);
            var station = CoordDataModel.GetPoint(page.InstrumentPoint.No);
            Assert.Equal(1000.0, station.X, 3);
            Assert.Equal(2000.0, station.Y, 3);
            Assert.Equal(station.Id, page.Model.Station.InstCoordId);
            // The instrument, still pointing south, now reads the direction angle there.
            Assert.True(GuiderHost.WaitUntil(() => Math.Abs(Ha() - Math.PI) < 1e-4));
        }

        [Fact]
        public void A_target_height_typed_after_a_plain_shot_or_on_a_face_2_point_is_taken_into_it()
        {
            _pages = new ProgramFrame(new PointSurveyResectionViewModel());
            var page = (PointSurveyResectionViewModel)_pages.Shown;
            // A plain shot at a new point, then its target height typed before it is recorded.
            page.KnownPoint = GuiderHost.Point(1, 1030, 2000, 51.5);
            GuiderHost.TurnTo(0, Math.PI / 2);
            Measure(0);
            Assert.True(GuiderHost.WaitUntil(() => page.CurrentData != null));
            page.TargetHeight = 0.2;
            GuiderHost.Record();
            Assert.True(GuiderHost.WaitUntil(() => page.MeasuredPoints.Count == 1));
            Assert.Equal(0.2, page.MeasuredPoints[0].ResectionData.Th);

            // A point recorded on face 2, gone back to and given a new target height: it stays a face 2 shot.
            page.KnownPoint = GuiderHost.Point(2, 1000, 2020, 51.5);
            GuiderHost.TurnTo(Math.PI * 3 / 2, Math.PI * 3 / 2);
            Assert.True(GuiderHost.WaitUntil(() => VisionManager.Container.IsImageFlipped));
            GuiderHost.Record();
            Assert.True(GuiderHost.WaitUntil(() => page.MeasuredPoints.Count == 2));
            Assert.True(page.MeasuredPoints[1].ResectionData.IsFace2);
            page.PrevPointCommand.Execute(null);
            page.TargetHeight = 0.3;
            Assert.Equal(0.3, page.MeasuredPoints[1].ResectionData.Th);
            Assert.True(page.MeasuredPoints[1].ResectionData.IsFace2);
            _pages.AssertNoFault();
        }

        [Fact]
        public void Known_point_setup_then_a_scan_of_the_ground_below()
        {
            _pages = new ProgramFrame(new PointSurveySetupViewModel(), new PointSurveyCollectViewModel(), new PointSurveyScanViewModel());
            var setup = (PointSurveySetupViewModel)_pages.Shown;
            setup.Model.InstrumentPoint = GuiderHost.Point(10, 1000, 2000, 50);
            setup.Model.InstrumentHeight = 1.5;
            setup.Model.BacksightPoint = GuiderHost.Point(11, 1000, 2100, 50);
            GuiderHost.TurnTo(0.3, Math.PI / 2);
            Measure(0.3);
            // The backsight is east of the station: the instrument reads 90 degrees towards it from now on.
            Orient(() => setup.SetAngleCommand.Execute(null));
            Measure(Math.PI / 2);
            GuiderHost.Status.RecordCommand.Execute(null);
            Assert.True(GuiderHost.WaitUntil(() => _pages.Jumped == typeof(PointSurveyMainViewModel)));
            Assert.Equal(CoordDataModel.GetPoint(10).Id, setup.Model.Station.InstCoordId);

            // Collect: the instrument now reads direction angles; 1.2708 rad (its zero before) looks at the wall 30 m
            // away, level with its axis.
            var collect = _pages.Show<PointSurveyCollectViewModel>();
            collect.RegistPoint = new DbCoordinateExt(12, "W");
            GuiderHost.TurnTo(Math.PI / 2 - 0.3, Math.PI / 2);
            GuiderHost.Record();
            Assert.True(GuiderHost.WaitUntil(() => collect.TotalCount == 2));
            var wall = CoordDataModel.GetPoint(12);
            Assert.Equal(1000 + 30 * Math.Cos(Math.PI / 2 - 0.3), wall.X, 3);
            Assert.Equal(2000 + 30 * Math.Sin(Math.PI / 2 - 0.3), wall.Y, 3);
            Assert.Equal(51.5, wall.Z, 3);
            // Back at the wall point, recorded again with a 0.5 m target height: it is lowered by 0.5 m.
            collect.PrevPointCommand.Execute(null);
            collect.TargetHeight = 0.5;
            collect.OnRecord();
            Assert.True(GuiderHost.WaitUntil(() => collect.IsNewRecord));
            Assert.Equal(51.0, CoordDataModel.GetPoint(12).Z, 3);

            // A frame tapped on the overview picture while looking 50 degrees down, scanned coarse, without pictures.
            GuiderHost.TurnTo(1.0, Math.PI * 140 / 180);
            var picture = VisionManager.Container;
            Assert.True(GuiderHost.WaitUntil(() => VisionManager.Container != picture));
            var scan = _pages.Show<PointSurveyScanViewModel>();
            scan.Model.AreaEditCommand.Execute(0);
            scan.Model.Plot(new Xyz(300, 220, 0));
            scan.Model.Plot(new Xyz(340, 260, 0));
            scan.Model.FinishAreaEditCommand.Execute(null);
            scan.Model.IsNone = true;
            scan.Model.IsCoarse = true;
            Assert.True(GuiderHost.WaitUntil(() => scan.Model.IsAreaReady && scan.Model.ScanCount1 != ""));

            // Start: the page's command goes through the popup master; as it does, the test opens the page's scan
            // stream and starts the scan, and when it has ended saves the stream.
            var done = new ManualResetEventSlim();
            ScanManager.ScanCompleted += (s, e) => done.Set();
            typeof(PointSurveyScanViewModel).GetMethod("OpenStream", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scan, null);
            Assert.True(ScanManager.StartScan(scan.Model.FrameType, scan.Model.AngleList, scan.Model.GetDensityValue()));
            Assert.True(done.Wait(GuiderHost.Timeout));
            for (var last = -1; last != SdeManager.GetCurrentScanCount(); Thread.Sleep(500))
                last = SdeManager.GetCurrentScanCount();
            Assert.False(SdeManager.FinishScan(out var file, out var count, 0));

            // Every point the instrument returned lies on the ground, 1.5 m below its axis (x, y, z, luminance,
            // colour per point).
            var bytes = File.ReadAllBytes(Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, ProjectManager.CurrentProject.Name + " Files", file.TrimStart('/')));
            Assert.Equal(count * 32, bytes.Length);
            // (The managers' notifications may drop a column of points when busy.)
            Assert.InRange(count, int.Parse(scan.Model.ScanCount1.Replace(",", "")) * 9 / 10, int.Parse(scan.Model.ScanCount1.Replace(",", "")));
            for (var i = 0; i < count; i++)
                Assert.Equal(-1.5, BitConverter.ToDouble(bytes, i * 32 + 16), 9);
        }

        [Fact]
        public void A_planar_frame_with_its_two_plotted_points_is_ready_and_estimated()
        {
            // The scan page's area, as its frame buttons and taps on the picture set it.
            var area = ScanParameterModel.Instance();
            area.AreaEditCommand.Execute(4);
            area.Plot(new Xyz(300, 220, 0));
            area.Plot(new Xyz(340, 260, 0));
            area.FinishAreaEditCommand.Execute(null);
            area.IsNone = true;
            Assert.True(GuiderHost.WaitUntil(() => area.IsPlanarReady && area.ScanCount1 != ""));
        }

        /// <summary>Changes the instrument's readings (where it points stays).</summary>
        private static void Orient(Action change)
        {
            change();
            Assert.True(GuiderHost.WaitUntil(() => SensorManager.IsQueueEmpty));
        }

        private static double Ha() => SensorManager.GetInterface<ISsiIdleAngles>().GetIdleAngles().HorizontalAngle;

        /// <summary>Measures, as the status bar's measure button does, and waits for the reading.</summary>
        private static void Measure(double ha)
        {
            Assert.True(MeasurementManager.StartMeasurement());
            Assert.True(GuiderHost.WaitUntil(() => Math.Abs(MeasureDataModel.Instance().HA - ha) < 1e-4 && SensorManager.IsQueueEmpty));
            MeasureDataModel.Instance().NotifyMeasure();
        }
    }
}
