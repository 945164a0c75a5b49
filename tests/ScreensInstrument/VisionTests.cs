using System;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Melvovex.Calc;
using ProjectSally;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensInstrument
{
    /// <summary>
    /// The camera view, its tools and its options, with the video running (as once the instrument is levelled). The
    /// view's frame handler asks the popup master first whether the tilt popup is up, which Mono cannot answer, so the
    /// tests hand it each frame's picture geometry as the handler does.
    /// </summary>
    public class VisionTests : Screens
    {
        private readonly VisionToolsViewModel _tools;
        private readonly VisionOptionsViewModel _options;
        private readonly VisionViewModel _vision;

        public VisionTests()
        {
            _tools = new VisionToolsViewModel();
            _options = new VisionOptionsViewModel();
            GuiderHost.Connect();
            Assert.True(VisionManager.StartVideo(CameraInformation.Low, 1));
            // Made once connected: on connecting it waits for the popup master to show the tilt popup.
            _vision = new VisionViewModel();
            Assert.True(GuiderHost.WaitUntil(() => VisionManager.CurrentZoomLevel == 1));
            Frame();
        }

        public override void Dispose()
        {
            _vision.Dispose();
            _tools.Dispose();
            _options.Dispose();
            base.Dispose();
        }

        /// <summary>Waits for a new picture taken where the instrument points and gives the view its geometry.</summary>
        private ImageContainer Frame()
        {
            Settle();
            var last = VisionManager.Container;
            Assert.True(GuiderHost.WaitUntil(() => VisionManager.Container != last && Centre(VisionManager.Container.PixelToAngles(0.5, 0.5))));
            return _vision.ImageContainer = VisionManager.Container;
        }

        private static bool Centre(Brimeto.Ssi.Interfaces.Utilities.Point.Spherical3DPoint centre)
        {
            return Math.Abs(AngUtil.Normalize(centre.HorizontalAngle - Angles.HorizontalAngle + 1) - 1) < 1e-9 && Math.Abs(centre.VerticalAngle - Angles.VerticalAngle) < 1e-9;
        }

        [Fact]
        public void Camera_view_turns_to_a_tapped_point_after_a_swipe_by_quarter_and_half_turns_and_by_a_pixel()
        {
            Assert.True(ServoManager.TurnToAngles(0.5, Math.PI / 2));
            Settle();
            var start = Angles;
            // A point a tenth of the picture right of its centre, on the level line of sight.
            var step = Math.Atan(0.2 * Math.Tan(Frame().HorizontalFieldOfView / 2));
            _vision.TapTurnToCommand.Execute(new Xyz(0.6 * 640, 240));
            AssertAngles(start.HorizontalAngle + step, start.VerticalAngle);
            Frame();
            _vision.SwipeTurnToCommand.Execute(new Xyz(64, 0));
            AssertAngles(start.HorizontalAngle, start.VerticalAngle);
            Frame();
            _vision.PlotCommand.Execute(new Xyz(0.6 * 640, 240));
            AssertAngles(start.HorizontalAngle + step, start.VerticalAngle);

            _vision.Turn90Command.Execute(_vision.Plus);
            AssertAngles(start.HorizontalAngle + step + Math.PI / 2, start.VerticalAngle);
            _vision.Turn180Command.Execute(null);
            AssertAngles(start.HorizontalAngle + step - Math.PI / 2, start.VerticalAngle);
            _vision.Turn90Command.Execute(_vision.Minus);
            AssertAngles(start.HorizontalAngle + step + Math.PI, start.VerticalAngle);

            var pixel = Frame().HorizontalFieldOfView / 640;
            _vision.OnePixelMoveCommand.Execute(TurnTo.Left);
            AssertAngles(start.HorizontalAngle + step + Math.PI - pixel, start.VerticalAngle);
        }

        [Fact]
        public void A_picture_taken_on_the_plummet_camera_closes_its_progress()
        {
            Assert.True(VisionManager.StartVideo(CameraInformation.Plummet, 1));
            Assert.True(GuiderHost.WaitUntil(() => VisionManager.CurrentCameraInformation == CameraInformation.Plummet));
            _vision.CaptureCommand.Execute(null);
            Assert.True(GuiderHost.WaitUntil(() => SensorManager.IsQueueEmpty && !ProgressMasterModel.Instance().IsVisible));
        }

        [Fact]
        public void Camera_zooms_by_pinch_and_directly_takes_a_white_balance_and_hides()
        {
            var wide = Frame().HorizontalFieldOfView;
            _vision.ZoomScaleCommand.Execute(1);
            Assert.True(GuiderHost.WaitUntil(() => VisionManager.CurrentZoomLevel == 2 && _tools.CurrentZoom == 2));
            _tools.DirectZoomCommand.Execute(5);
            Assert.True(GuiderHost.WaitUntil(() => VisionManager.CurrentZoomLevel == 5 && _tools.CurrentZoom == 16));
            Assert.True(GuiderHost.WaitUntil(() => Math.Abs(VisionManager.Container.HorizontalFieldOfView - wide / 5) < 1e-9));

            _options.ChangeWhiteBalanceCommand.Execute(VisionOptionsViewModel.Cloudy);
            Assert.True(GuiderHost.WaitUntil(() => _options.IsCloudy && ProjectManager.GetContainer<RegVision>().WhiteBalance == WhiteBalanceType.CLOUDY));

            _vision.HideVisionCommand.Execute(null);
            Assert.False(VisibilityModel.Instance().ShowVision);
            var last = VisionManager.Container;
            System.Threading.Thread.Sleep(600);
            Assert.Same(last, VisionManager.Container);
            VisibilityModel.Instance().ShowVision = true;
        }
    }
}
