using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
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
        private static PointSurveyBaseViewModel _shown;
        private Type _jumped;
        private double _turned;

        static PointSurveyTests()
        {
            // What the status bar does with a measurement (InstrumentStatusViewModel reads the program master,
            // which Mono cannot build): it keeps the reading and tells the page shown, as PointSurveyManageView does.
            GuiderHost.LoadDriver();
            SensorManager.Subscribe(SensorEventType.MeasurementObservation, o =>
            {
                if (o is IObservationContainer observation && MeasureDataModel.Instance().Set(observation))
                    MeasureDataModel.Instance().NotifyMeasure();
            });
            MeasureDataModel.Instance().SubscribeMeasureEvent(() => _shown?.OnMeasure());
        }

        public PointSurveyTests()
        {
            GuiderHost.Start();
            new ProgramPages().Status.IsPrism = false;
            GuiderHost.Connect();
            Assert.True(VisionManager.StartVideo(CameraInformation.Low, 1));
            Assert.True(GuiderHost.WaitUntil(() => VisionManager.Container != null && SensorManager.IsQueueEmpty));
        }

        public void Dispose()
        {
            _shown = null;
            // The instrument as it was: its readings, and the direct reflex target (the scan's end puts back the
            // prism target, not having seen the scan's start).
            AngleManager.SetHorizontalAngle(Ha(), Ha() - _turned);
            TargetsManager.SetDirectReflexTarget(false);
            GuiderHost.WaitUntil(() => SensorManager.IsQueueEmpty);
            GuiderHost.Stop();
        }

        [Fact]
        public void Resection_on_three_wall_points_sets_up_the_station()
        {
            // The station is at (1000, 2000, 50), X north, Y east; the instrument reads its angles 1 rad off north.
            // The targets are marks on the walls at the height of the instrument's axis (target height 0).
            TurnTo(0, Math.PI / 2);
            Orient(() => AngleManager.SetHorizontalAngle(Ha(), 1.0));
            var known = new[] { ProgramPages.Point(1, 1030, 2000, 51.5), ProgramPages.Point(2, 1000, 2020, 51.5), ProgramPages.Point(3, 988, 2000, 51.5) };

            var page = Start(new PointSurveyResectionViewModel());
            page.Model.InstrumentHeight = 1.5;
            for (var i = 0; i < known.Length; i++)
            {
                TurnTo(1.0 + i * Math.PI / 2, Math.PI / 2);
                page.KnownPoint = known[i];
                page.OnRecord();
                Assert.True(GuiderHost.WaitUntil(() => page.MeasuredPoints.Count == i + 1));
            }

            page.CalcCommand.Execute(null);
            Assert.True(page.CanSetup);
            Assert.Equal(1000.0, page.CalcData.Result.X, 3);
            Assert.Equal(2000.0, page.CalcData.Result.Y, 3);
            Assert.Equal(50.0, page.CalcData.Result.Z, 3);

            Orient(() => page.SetupCommand.Execute(null));
            Assert.Equal(typeof(PointSurveyMainViewModel), _jumped);
            var station = CoordDataModel.GetPoint(page.InstrumentPoint.No);
            Assert.Equal(1000.0, station.X, 3);
            Assert.Equal(2000.0, station.Y, 3);
            Assert.Equal(station.Id, page.Model.Station.InstCoordId);
            // The instrument, still pointing south, now reads the direction angle there.
            Assert.True(GuiderHost.WaitUntil(() => Math.Abs(Ha() - Math.PI) < 1e-4));
        }

        [Fact]
        public void Known_point_setup_then_a_scan_of_the_ground_below()
        {
            var setup = Start(new PointSurveySetupViewModel());
            setup.Model.InstrumentPoint = ProgramPages.Point(10, 1000, 2000, 50);
            setup.Model.InstrumentHeight = 1.5;
            setup.Model.BacksightPoint = ProgramPages.Point(11, 1000, 2100, 50);
            TurnTo(0.3, Math.PI / 2);
            Measure(0.3);
            // The backsight is east of the station: the instrument reads 90 degrees towards it from now on.
            Orient(() => setup.SetAngleCommand.Execute(null));
            Measure(Math.PI / 2);
            setup.OnRecord();
            Assert.True(GuiderHost.WaitUntil(() => _jumped == typeof(PointSurveyMainViewModel)));
            Assert.Equal(CoordDataModel.GetPoint(10).Id, setup.Model.Station.InstCoordId);

            // Collect: the instrument now reads direction angles; 1.2708 rad (its zero before) looks at the wall 30 m
            // away, level with its axis.
            var collect = Start(new PointSurveyCollectViewModel());
            collect.RegistPoint = new DbCoordinateExt(12, "W");
            TurnTo(Math.PI / 2 - 0.3, Math.PI / 2);
            collect.OnRecord();
            Assert.True(GuiderHost.WaitUntil(() => collect.TotalCount == 2));
            var wall = CoordDataModel.GetPoint(12);
            Assert.Equal(1000 + 30 * Math.Cos(Math.PI / 2 - 0.3), wall.X, 3);
            Assert.Equal(2000 + 30 * Math.Sin(Math.PI / 2 - 0.3), wall.Y, 3);
            Assert.Equal(51.5, wall.Z, 3);

            // A frame tapped on the overview picture while looking 50 degrees down, scanned coarse, without pictures.
            TurnTo(1.0, Math.PI * 140 / 180);
            var picture = VisionManager.Container;
            Assert.True(GuiderHost.WaitUntil(() => VisionManager.Container != picture));
            var scan = Start(new PointSurveyScanViewModel());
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

        private T Start<T>(T page) where T : PointSurveyBaseViewModel
        {
            page.Jump = type => _jumped = type;
            page.OnStart();
            _shown = page;
            return page;
        }

        /// <summary>Changes the instrument's readings (where it points stays), keeping count to put them back.</summary>
        private void Orient(Action change)
        {
            var before = Ha();
            change();
            Assert.True(GuiderHost.WaitUntil(() => SensorManager.IsQueueEmpty));
            _turned += Ha() - before;
        }

        private static double Ha() => SensorManager.GetInterface<ISsiIdleAngles>().GetIdleAngles().HorizontalAngle;

        /// <summary>Measures, as the status bar's measure button does, and waits for the reading.</summary>
        private static void Measure(double ha)
        {
            Assert.True(MeasurementManager.StartMeasurement());
            Assert.True(GuiderHost.WaitUntil(() => Math.Abs(MeasureDataModel.Instance().HA - ha) < 1e-4 && SensorManager.IsQueueEmpty));
        }

        private static void TurnTo(double ha, double va)
        {
            var done = new ManualResetEventSlim();
            Assert.True(ServoManager.TurnToAngles(ha, va, done.Set));
            Assert.True(done.Wait(GuiderHost.Timeout));
        }
    }
}
