using System;
using System.Linq;
using System.Windows.Threading;
using Brimeto.Ssi.Interfaces.Calibration;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Melvovex.Calc;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensInstrument
{
    /// <summary>
    /// Calibration, opened by MainView's calibration command: the menu, a page and the wait popup. The pages are
    /// switched by the calibration view and the wait popup shown by the popup master, neither of which Mono can make,
    /// so the test does what they do: it sets the page's kind, shows the page and runs the calibration as the wait
    /// popup does, pumping the dispatcher for the calibration's automatic confirmation.
    /// </summary>
    public class CalibrationTests : Screens
    {
        public CalibrationTests()
        {
            GuiderHost.Connect();
            Assert.True(VisionManager.StartVideo(CameraInformation.Low, 1));
            Assert.True(GuiderHost.WaitUntil(() => VisionManager.Container != null));
        }

        [Fact]
        public void Auto_lock_calibration_aims_at_the_prism_near_the_line_of_sight_and_runs_to_its_end()
        {
            var main = new MainViewModel();
            main.CalibrationCommand.Execute(null);
            Assert.True(VisibilityModel.Instance().CalibrationVisible);

            // The prism stands 4 m east and 9 m north of the instrument, 0.3 m above its axis.
            var offset = SensorManager.GetInterface<ISsiHorizontalAngleAdjustment>().GetHorizontalAngleOffset();
            var prismHa = AngUtil.Normalize(Math.Atan2(4, 9) + offset);
            Assert.True(ServoManager.TurnToAngles(prismHa + Deg(2), Deg(80)));
            Settle();

            CalibrationModel.Instance().CurrentType = CalibrationViewType.AutoLock;
            var page = new AutoLockAdjustViewModel();
            page.OnShown();
            AssertAngles(prismHa + Deg(2), Deg(90));
            Assert.True(GuiderHost.WaitUntil(() => TargetsManager.IsPrism));

            // Under Mono the model's closing message (an App dialog) cannot show, so the run ends as cancelled there;
            // the instrument tells how it went. The computer's power, which the status panel reads on the dispatcher
            // through Win32, is not read meanwhile.
            StatusManager.StopLoggingSystemPowerSource();
            var calibration = new Calibration();
            var end = new DispatcherFrame();
            var dispatcher = Dispatcher.CurrentDispatcher;
            EventHandler ended = (s, e) => dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => end.Continue = false));
            calibration.Completed += ended;
            calibration.Cancelled += ended;
            calibration.SetCalibrationType(CalibrationModel.Instance().CurrentType);
            calibration.StartCalibration();
            Dispatcher.PushFrame(end);

            var steps = SensorManager.GetCalibrationInterface().GetCalibration(CalibrationType.AutolockAutomatic).Steps;
            Assert.Equal(2, steps.Count(s => s.State == CalibrationState.Success));
            AssertAngles(prismHa, Math.Atan2(Math.Sqrt(97), 0.3));
            Assert.Equal(TargetState.Locked, ((IPrismAdvancedTarget)SensorManager.GetInterface<ISsiTargets>().GetTarget()).State);

            new CalibrationMenuViewModel().EndCommand.Execute(null);
            Assert.False(VisibilityModel.Instance().CalibrationVisible);
            page.Dispose();
        }
    }
}
