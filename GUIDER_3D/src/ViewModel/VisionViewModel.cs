/*
 * Drives the live camera view of a connected instrument. Sensor events for connection state,
 * target and video frames update bindable properties for the image, the crosshair, the plummet
 * rectangle and the overlay offsets. UI commands turn the instrument, change zoom, run the
 * joystick, take photos and hide or show the video. Each frame goes through FacadeVideoCapture,
 * which picks a layout, stores the frame's ImageContainer and calls CalcCrosshair; taps and
 * one-pixel moves convert pixels to angles through that stored container, so they do nothing
 * before a frame arrives. Joystick start and stop are serialized by a static semaphore shared by
 * every instance.
 */
#region using

using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Melvovex.Calc;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.View;
using Brimeto.Ssi.Connection;
using Brimeto.Ssi.Interfaces.Barcode;
using Brimeto.Ssi.Interfaces.Joystick;
using Brimeto.Ssi.Interfaces.Metrology;
using Brimeto.Ssi.Interfaces.TotalStation.Sensor;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.Facade;
using Brimeto.Ssi.Interfaces.Vision.Image;

#endregion

namespace ProjectSally.ViewModel
{
    public class VisionViewModel : BaseViewModel
    {
        #region Field

        /// <summary>
        /// Starting value of JoystickSize, the edge length of the joystick icon used by the four
        /// joystick position properties.
        /// </summary>
        private const double NormalJoystickSize = 48;

        /// <summary>
        /// Set by StartJoystick and consumed by the next OnePixelMove, which clears it and returns
        /// without moving, so the step request that follows a joystick start is dropped once.
        /// </summary>
        private bool _isStarted;
        private bool _firstConnect;
        /// <summary>
        /// True while a one-pixel move is pending; later step requests are ignored until the servo
        /// completion callback or a refused move clears it, and StartJoystick clears it too.
        /// </summary>
        private bool _isOnePixelMoving;

        /// <summary>
        /// Latest video frame stream shown by the view; set to null to blank the image on
        /// disconnect, during the tilt popup, in demo or scan mode, and in states the video handler
        /// does not display.
        /// </summary>
        private System.IO.Stream _captureImage;

        private bool _isCrosshairFlip;
        private bool _isCrosshairLocked;

        private bool _isConnected;

        /// <summary>
        /// One-second window restarted by each one-pixel move; while it runs, tap and swipe turns
        /// are ignored, and its Tick only stops it, so it acts as a one-shot delay.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _disableVisionMoveTimer = new System.Windows.Threading.DispatcherTimer(System.Windows.Threading.DispatcherPriority.Background);
        /// <summary>
        /// Polls every 100 ms after Show3DViewer until the viewer is hidden again, then restarts
        /// the streams that Show3DViewer stopped.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _viewerCheckTimer = new System.Windows.Threading.DispatcherTimer(System.Windows.Threading.DispatcherPriority.Background);

        private System.Windows.Point _capturePosition = new System.Windows.Point(0, 0);
        /// <summary>
        /// Starts the crosshair centered: (image width − crosshair size) / 2, e.g. a width of 640
        /// and a size of 40 give 300; CalcCrosshair moves it once a frame arrives.
        /// </summary>
        private System.Windows.Point _crosshairPosition = new System.Windows.Point(((double)App.Current.Resources["CaptureImageWidth"] - (double)App.Current.Resources["CrosshairSize"]) / 2, ((double)App.Current.Resources["CaptureImageHeight"] - (double)App.Current.Resources["CrosshairSize"]) / 2);
        /// <summary>
        /// Centers the plummet rectangle the same way, using its own size resource.
        /// </summary>
        private System.Windows.Point _plummetRectAnglePosition = new System.Windows.Point(((double)App.Current.Resources["CaptureImageWidth"] - (double)App.Current.Resources["PlummetRectAngleSize"]) / 2, ((double)App.Current.Resources["CaptureImageHeight"] - (double)App.Current.Resources["PlummetRectAngleSize"]) / 2);
        private System.Windows.Point _viewerPosition = new System.Windows.Point(0, 0);
        private System.Windows.Point _pointPlotPosition = new System.Windows.Point(0, 0);
        private System.Windows.Point _rectanglePosition = new System.Windows.Point(0, 0);
        private System.Windows.Point _polygonalPosition = new System.Windows.Point(0, 0);
        private System.Windows.Point _ringPosition = new System.Windows.Point(0, 0);
        private System.Windows.Point _domePosition = new System.Windows.Point(0, 0);

        /// <summary>
        /// Photo request data set by the TakePhoto response, read by FacadeImageCapture to pick how
        /// the photo is saved, and cleared after each capture result.
        /// </summary>
        private PhotoParameter _photoParam;

        // 조이스틱 아이콘.
        private double _joystickSize = NormalJoystickSize;

        // 카메라 뷰.
        private bool _isCrosshairPrism = true;
        /// <summary>
        /// Initial crosshair settings from the vision registry container; CalcCrosshair reads them
        /// again on every frame, so registry changes appear with the next frame.
        /// </summary>
        private int _crosshairWeight = ProjectManager.GetContainer<RegVision>().CrosshairWeight;
        private int _crosshairLength = ProjectManager.GetContainer<RegVision>().CrosshairLength;
        private int _crosshairSize = ProjectManager.GetContainer<RegVision>().CrosshairSize;
        private System.Windows.Visibility _crosshairVisible = System.Windows.Visibility.Visible;

        // 경사구.
        private int _plummetRectAngleWeight = ProjectManager.GetContainer<RegVision>().PlummetRectAngleWeight;
        private int _plummetRectAngleLength = ProjectManager.GetContainer<RegVision>().PlummetRectAngleLength;
        private int _plummetRectAngleSize = ProjectManager.GetContainer<RegVision>().PlummetRectAngleSize;
        /// <summary>
        /// The plummet rectangle stays hidden until a frame arrives in calibration view with the
        /// plummet camera.
        /// </summary>
        private System.Windows.Visibility _plummetRectAngleVisible = System.Windows.Visibility.Hidden;

        /// <summary>
        /// Container of the most recent displayed frame; every pixel-to-angle conversion and the
        /// crosshair calculation use it.
        /// </summary>
        private ImageContainer _imageContainer = null;

        // 캡쳐.
        private bool _isVisibleCapture = true;

        // 숨김.
        private CameraInformation _hideCameraInformation = default(CameraInformation);
        private int _hideZoomLevel = 1;

        #endregion

        #region Property

        /// <summary>
        /// True from a TakePhoto request until FacadeImageCapture finishes or the capture fails to
        /// start; static, so other classes can read it without this instance.
        /// </summary>
        public static bool PhotoTaking { get; private set; }

        /// <summary>
        /// Reset to null at the start of each capture result and set only when a point photo was
        /// saved and the zoom level maps to a camera name.
        /// </summary>
        public static PhotoResult PhotoTakingResult { get; private set; }

        /// <summary>
        /// Turn90 compares its argument with Plus; 0 turns by +90°, and any other value, Minus
        /// included, turns by −90°.
        /// </summary>
        public int Plus => 0;

        public int Minus => 1;
        
        public ScanParameterModel Model => ScanParameterModel.Instance();

        public OverlayDataModel OverlayModel => OverlayDataModel.Instance();

        public System.IO.Stream CaptureImage
        {
            get => _captureImage;
            set => Set(ref _captureImage, value);
        }

        public System.Windows.Point CapturePosition
        {
            get => _capturePosition;
            set => Set(ref _capturePosition, value);
        }

        public System.Windows.Point CrosshairPosition
        {
            get => _crosshairPosition;
            set => Set(ref _crosshairPosition, value);
        }

        public System.Windows.Point PlummetRectAnglePosition
        {
            get => _plummetRectAnglePosition;
            set => Set(ref _plummetRectAnglePosition, value);
        }

        public System.Windows.Point ViewerPosition
        {
            get => _viewerPosition;
            set => Set(ref _viewerPosition, value);
        }

        public System.Windows.Point PointPlotPosition
        {
            get => _pointPlotPosition;
            set => Set(ref _pointPlotPosition, value);
        }

        public System.Windows.Point RectanglePosition
        {
            get => _rectanglePosition;
            set => Set(ref _rectanglePosition, value);
        }

        public System.Windows.Point PolygonalPosition
        {
            get => _polygonalPosition;
            set => Set(ref _polygonalPosition, value);
        }

        public System.Windows.Point RingPosition
        {
            get => _ringPosition;
            set => Set(ref _ringPosition, value);
        }

        public System.Windows.Point DomePosition
        {
            get => _domePosition;
            set => Set(ref _domePosition, value);
        }

        /// <summary>
        /// The four joystick position properties are computed from this size, so the setter raises
        /// change notifications for them as well.
        /// </summary>
        public double JoystickSize
        {
            get => _joystickSize;
            set
            {
                Set(ref _joystickSize, value);
                RaisePropertyChanged(nameof(JoystickLeftHalf));
                RaisePropertyChanged(nameof(JoystickLeftFull));
                RaisePropertyChanged(nameof(JoystickTopHalf));
                RaisePropertyChanged(nameof(JoystickTopFull));
            }
        }

        /// <summary>
        /// The Half values center the icon and the Full values put it at the far edge; e.g. a width
        /// of 640 and a size of 48 give 296 and 592.
        /// </summary>
        public double JoystickLeftHalf => ((double)App.Current.Resources["CaptureImageWidth"] - this.JoystickSize) / 2;
        public double JoystickLeftFull => (double)App.Current.Resources["CaptureImageWidth"] - this.JoystickSize;
        public double JoystickTopHalf => ((double)App.Current.Resources["CaptureImageHeight"] - this.JoystickSize) / 2;
        public double JoystickTopFull => (double)App.Current.Resources["CaptureImageHeight"] - this.JoystickSize;

        public bool IsCrosshairFlip
        {
            get => _isCrosshairFlip;
            set => Set(ref _isCrosshairFlip, value);
        }

        /// <summary>
        /// Reset on every target event and set again only for the prism-tracking case checked in
        /// FacadeTarget.
        /// </summary>
        public bool IsCrosshairLocked
        {
            get => _isCrosshairLocked;
            set => Set(ref _isCrosshairLocked, value);
        }

        public bool IsCrosshairPrism
        {
            get => _isCrosshairPrism;
            set => Set(ref _isCrosshairPrism, value);
        }

        public int CrosshairWeight
        {
            get => _crosshairWeight;
            set => Set(ref _crosshairWeight, value);
        }

        public int CrosshairLength
        {
            get => _crosshairLength;
            set => Set(ref _crosshairLength, value);
        }

        public int CrosshairSize
        {
            get => _crosshairSize;
            set => Set(ref _crosshairSize, value);
        }

        public System.Windows.Visibility CrosshairVisible
        {
            get => _crosshairVisible;
            set => Set(ref _crosshairVisible, value);
        }
        
        public int PlummetRectAngleWeight
        {
            get => _plummetRectAngleWeight;
            set => Set(ref _plummetRectAngleWeight, value);
        }

        public int PlummetRectAngleLength
        {
            get => _plummetRectAngleLength;
            set => Set(ref _plummetRectAngleLength, value);
        }

        public int PlummetRectAngleSize
        {
            get => _plummetRectAngleSize;
            set => Set(ref _plummetRectAngleSize, value);
        }

        public System.Windows.Visibility PlummetRectAngleVisible
        {
            get => _plummetRectAngleVisible;
            set => Set(ref _plummetRectAngleVisible, value);
        }

        public ImageContainer ImageContainer
        {
            get => _imageContainer;
            set => Set(ref _imageContainer, value);
        }

        public SyncCommand<Xyz> TapTurnToCommand { get; }

        public SyncCommand<Xyz> SwipeTurnToCommand { get; }

        public SyncCommand<int> ZoomScaleCommand { get; }

        public SyncCommand<int> Turn90Command { get; }

        public SyncCommand Turn180Command { get; }

        public SyncCommand ChangeFaceCommand { get; }

        public SyncCommand<TurnTo> OnePixelMoveCommand { get; }

        public SyncCommand<TurnTo> StartJoystickCommand { get; }

        public SyncCommand StopJoystickCommand { get; }

        public SyncCommand CaptureCommand { get; }

        public SyncCommand<Xyz> PlotCommand { get; }

        public SyncCommand Show3DViewerCommand { get; }

        public SyncCommand HideVisionCommand { get; }

        // 캡쳐 표시.
        public bool IsVisibleCapture
        {
            get => _isVisibleCapture;
            set => Set(ref _isVisibleCapture, value);
        }

        public bool IsConnected
        {
            get => _isConnected;
            set => Set(ref _isConnected, value);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the commands, subscribes to target, connection and video events plus view-model
        /// requests, and sets up both timers; Dispose removes the sensor subscriptions.
        /// </summary>
        public VisionViewModel()
        {
            this.TapTurnToCommand = new SyncCommand<Xyz>(TapTurnTo);
            this.SwipeTurnToCommand = new SyncCommand<Xyz>(SwipeTurnTo);
            this.ZoomScaleCommand = new SyncCommand<int>(ZoomScale);
            this.Turn90Command = new SyncCommand<int>(Turn90);
            this.Turn180Command = new SyncCommand(Turn180);
            this.ChangeFaceCommand = new SyncCommand(ChangeFace);
            this.OnePixelMoveCommand = new SyncCommand<TurnTo>(OnePixelMove);
            this.StartJoystickCommand = new SyncCommand<TurnTo>(StartJoystick);
            this.StopJoystickCommand = new SyncCommand(StopJoystick);
            this.CaptureCommand = new SyncCommand(Capture);
            this.PlotCommand = new SyncCommand<Xyz>(Plot);
            this.Show3DViewerCommand = new SyncCommand(Show3DViewer);
            this.HideVisionCommand = new SyncCommand(HideVision);

            SubscribeSensorEvent(new SensorEventType[] { SensorEventType.Target, SensorEventType.ConnectionState, SensorEventType.VideoCapture });
            SubscribeResponse();

            _disableVisionMoveTimer.Interval = TimeSpan.FromSeconds(1.0);
            // Stopping on the first tick turns the timer into a one-shot one-second window; its
            // IsEnabled state is all the move commands check.
            _disableVisionMoveTimer.Tick += (s, e) => { _disableVisionMoveTimer.Stop(); };

            _viewerCheckTimer.Interval = TimeSpan.FromMilliseconds(100);
            _viewerCheckTimer.Tick += (s, e) =>
            {
                if (!Visibility.ViewerVisible)
                {
                    // Viewer가 안보일 때 비전을 시작한다.
                    _viewerCheckTimer.Stop();

                    // Restarts video with the current camera and zoom, together with the tilt and
                    // angle streams, reversing what Show3DViewer stopped.
                    VisionManager.StartVideo(VisionManager.CurrentCameraInformation, VisionManager.CurrentZoomLevel);
                    TiltManager.StartStreaming();
                    AngleManager.StartIdleAnglesStream();
                }
            };
        }

        /// <summary>
        /// Removes the sensor event subscriptions made in the constructor.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeSensorEvent();
        }

        protected override async void FacadeConnectionState(ConnectionState e)
        {
            // Connected only for ConnectionState.Connected; every other state runs the clearing
            // branch below.
            IsConnected = e.Equals(ConnectionState.Connected);

            if (e.Equals(ConnectionState.Connected))
            {
                // Runs on a worker task so the event handler returns at once; the loop polls every
                // 100 ms until no progress display, dialog or popup is open, so the tilt popup
                // never stacks on top of another one.
                await Task.Run(async () =>
                {
                    // 장치에 연결되면 틸트 유틸리티를 표시한다.
                    while (ProgressMasterModel.Instance().IsVisible || App.IsDialogShow || !Popup.IsCurrent(PopupType.None)) await Task.Delay(100);

                    // The tilt and distance-correction popups are skipped when either App.Comm or
                    // App.IsZeroComm is set.
                    if (!App.Comm && !App.IsZeroComm)
                    {
                        Popup.Show(PopupType.Tilt, null);

                        // 최초 접속 시 거리 보정을 검사한다.
                        if (ProjectManager.GetContainer<RegCorr>().ShowDlg && !_firstConnect)
                        {
                            while (ProgressMasterModel.Instance().IsVisible || App.IsDialogShow || !Popup.IsCurrent(PopupType.None)) await Task.Delay(100);

                            // Runs only when the correction dialog is enabled and _firstConnect is
                            // still false, that is, on the first connection only.
                            Popup.Show(PopupType.DistanceCorrection, null);
                        }
                    }

                    // Set after every connected event, including ones where the popups were
                    // skipped, so later connections never show the distance correction.
                    _firstConnect = true;
                });
            }
            else
            {
                // On loss of connection the overlays and the image are cleared so stale data from
                // the device is not shown.
                Visibility.ProgressingVision = false;

                OverlayModel.ClearCoordinateOverlay();
                OverlayModel.ClearScanOverlay();

                CaptureImage = null;
            }
        }
        
        protected override void FacadeTarget(ITarget e)
        {
            this.IsCrosshairLocked = false;

            // The crosshair shows its prism style whenever the target is an IPrismAdvancedTarget,
            // whatever its mode.
            var prism = e as IPrismAdvancedTarget;
            this.IsCrosshairPrism = (prism != null);
            if (prism != null && prism.WorkingMode == WorkingMode.NonPrismTrackingActive && prism.State == TargetState.DistanceAcquired)
            {
                this.IsCrosshairLocked = true;
            }
        }

        protected override void FacadeVideoCapture(IImageCapture e)
        {
            // While the tilt popup is open, frames are dropped and the image is blanked.
            if (Popup.IsCurrent(PopupType.Tilt))
            {
                CaptureImage = null;
                return;
            }

            // The capture control is shown only below zoom level 7.
            IsVisibleCapture = VisionManager.CurrentZoomLevel < 7;

            if (MainViewModel.IsDemoMode || PointSurveyScanViewModel.NowScannning)
            {
                CaptureImage = null;
            }
            else
            {
                // While a dialog or progress display is open the frame is ignored and the previous
                // image stays on screen.
                if (App.IsDialogShow || ProjectSally.Model.ProgressMasterModel.Instance().IsVisible)
                {
                    return;
                }

                // Calibration view with the plummet camera: the crosshair is hidden, the plummet
                // rectangle is shown, and the field of view and center angles are refreshed on
                // every frame.
                if (Visibility.CalibrationVisible && VisionManager.CurrentCameraInformation == CameraInformation.Plummet)
                {
                    CrosshairVisible = System.Windows.Visibility.Hidden;
                    PlummetRectAngleVisible = System.Windows.Visibility.Visible;
                    ImageContainer = VisionManager.Container;

                    // A null frame keeps the old image but still updates the container and
                    // crosshair layout.
                    if (e != null)
                    {
                        Visibility.ProgressingVision = false;
                        CaptureImage = e.Stream;
                    }

                    if (ImageContainer != null)
                    {
                        OverlayModel.FieldOfView = ImageContainer.VerticalFieldOfView.ToDegrees();
                        // (0.5, 0.5) is the image center in normalized coordinates, so HaVa holds
                        // the angles the center of the view points at.
                        var hava = ImageContainer.PixelToAngles(0.5, 0.5);
                        OverlayModel.HaVa = new Avd(hava.HorizontalAngle, hava.VerticalAngle);
                    }

                    CalcCrosshair();
                }
                else if (VisionManager.CurrentCameraInformation != CameraInformation.Plummet &&
                    VisionManager.PanoramaState == Brimeto.Ssi.Interfaces.Vision.Panorama.PanoramaState.Idle &&
                    ScanManager.ScanState == Brimeto.Ssi.Interfaces.Scanner.ScanState.Idle &&
                    !Visibility.ViewerVisible)
                {
                    CrosshairVisible = System.Windows.Visibility.Visible;
                    PlummetRectAngleVisible = System.Windows.Visibility.Hidden;
                    ImageContainer = VisionManager.Container;

                    if (e != null)
                    {
                        Visibility.ProgressingVision = false;
                        CaptureImage = e.Stream;
                    }

                    // In the normal view the field of view and center angles are refreshed only
                    // while the scan program shows an instrument point, or while FieldOfView is
                    // still 0, as on the first frame.
                    if (
                        (Visibility.ScanProgramVisible && ScanParameterModel.Instance().InstrumentPoint != null) ||
                        OverlayModel.FieldOfView == 0)
                    {
                        if (ImageContainer != null)
                        {
                            OverlayModel.FieldOfView = ImageContainer.VerticalFieldOfView.ToDegrees();
                            var hava = ImageContainer.PixelToAngles(0.5, 0.5);
                            OverlayModel.HaVa = new Avd(hava.HorizontalAngle, hava.VerticalAngle);
                        }
                    }

                    CalcCrosshair();
                }
                else
                {
                    // Reached for the plummet camera outside calibration, while a panorama or scan
                    // is running, or while the 3D viewer is visible; the image is blanked.
                    CaptureImage = null;
                }
            }
        }

        /// <summary>
        /// Completion callback passed to VisionManager.StartCapture; it hides the progress display
        /// and resets PhotoTaking and _photoParam on every path that returns normally.
        /// </summary>
        protected async void FacadeImageCapture(ImageContainer e)
        {
            PhotoTakingResult = null;

            // With the plummet camera the captured image is discarded and no photo is saved.
            if (VisionManager.CurrentCameraInformation == CameraInformation.Plummet)
            {
                PhotoTaking = false;
                _photoParam = null;
                BaseViewModel.Progress.Hide();
                return;
            }

            BaseViewModel.Progress.Hide();

            if (e == null)
            {
                await App.Error(ProjectSally.Properties.Resources.Error, ProjectSally.Properties.Resources.AlertCaptureImage, IconType.Error, true);
            }
            else
            {
                if (_photoParam != null)
                {
                    if (_photoParam.IsPointSet)
                    {
                        // Saves the photo with the point's key, number, name and coordinates; an
                        // empty returned path means nothing was saved and no result is published.
                        string file = await App.Photo(e, _photoParam.Key, _photoParam.No, _photoParam.Name, _photoParam.X, _photoParam.Y, _photoParam.Z);

                        if (!string.IsNullOrEmpty(file))
                        {
                            string camera = string.Empty;

                            // Names the camera from the zoom level: 1–2 Overview, 3–4 Primary, 5–8
                            // Tele; e.g. level 4 gives Primary, and a level outside 1–8 leaves the
                            // name empty so no result is set.
                            switch (VisionManager.CurrentZoomLevel)
                            {
                                case 1:
                                case 2:
                                    camera = "Overview";
                                    break;
                                case 3:
                                case 4:
                                    camera = "Primary";
                                    break;
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                    camera = "Tele";
                                    break;
                            }

                            if (!string.IsNullOrEmpty(camera))
                            {
                                PhotoTakingResult = new PhotoResult() { Camera = camera, Container = e, File = file };
                            }
                        }
                    }
                    else
                    {
                        // A parameter without point data saves the photo under its key only.
                        await App.Photo(e, _photoParam.Key);
                    }
                }
                else
                {
                    // A capture without a photo request, such as the capture command, saves a
                    // plain photo.
                    await App.Photo(e);
                }
            }

            PhotoTaking = false;
            _photoParam = null;
        }

        #endregion

        #region Command

        /// <summary>
        /// 탭을 눌러 회전합니다.
        /// </summary>
        private void TapTurnTo(Xyz point)
        {
            // Ignored before the first frame and during the one-second window after a one-pixel
            // move.
            if (_imageContainer == null || _disableVisionMoveTimer.IsEnabled) return;

            // Normalizes the tap to 0..1; e.g. (320, 240) on a 640×480 image gives (0.5, 0.5), so
            // the instrument turns to the angles at the image center.
            var angles = _imageContainer.PixelToAngles(point.X / App.CaptureImageWidth, point.Y / App.CaptureImageHeight);
            ServoManager.TurnToAngles(angles.HorizontalAngle, angles.VerticalAngle, null);
        }

        /// <summary>
        /// 입력된 포인트로 회전한다.
        /// </summary>
        /// <param name="point"></param>
        private void SwipeTurnTo(Xyz point)
        {
            if (_imageContainer == null || _disableVisionMoveTimer.IsEnabled) return;

            // Treats the point as a drag offset measured from the center; e.g. a width of 640 and
            // a drag of X = 100 give (320 − 100) / 640 = 0.34375, and a zero drag aims at the
            // center, leaving the direction unchanged.
            var angles = _imageContainer.PixelToAngles(
                (App.CaptureImageWidth / 2 - point.X) / App.CaptureImageWidth,
                (App.CaptureImageHeight / 2 - point.Y) / App.CaptureImageHeight);
            ServoManager.TurnToAngles(angles.HorizontalAngle, angles.VerticalAngle, null);
        }

        /// <summary>
        /// 줌배율을 변경합니다.
        /// </summary>
        private void ZoomScale(int io)
        {
            // An argument of 1 steps the zoom up and any other value steps it down; a step outside
            // the min–max range does nothing.
            int zoom = VisionManager.CurrentZoomLevel + (io == 1 ? 1 : -1);

            if (zoom >= VisionManager.MinZoomLevel && zoom <= VisionManager.MaxZoomLevel)
            {
                if (VisionManager.ChangeZoom(zoom))
                {
                    // Tells the tools view model about the new level only when the camera accepted
                    // the change.
                    Request<VisionToolsViewModel>(RequestType.ZoomChange, zoom);
                }
            }
        }

        /// <summary>
        /// 수평방향으로 90도 돌린다
        /// </summary>
        /// <param name="isPlus"></param>
        private void Turn90(int isPlus)
        {
            // Relative horizontal turn of ±π/2 radians.
            if (isPlus == Plus)
                ServoManager.MoveHorizontal(Math.PI / 2, null);
            else
                ServoManager.MoveHorizontal(-Math.PI / 2, null);
        }

        private void Turn180()
        {
            // Relative horizontal turn of π radians, with no completion callback.
            ServoManager.MoveHorizontal(Math.PI, null);
        }

        /// <summary>
        /// 1픽셀 이동하기.
        /// </summary>
        private void OnePixelMove(TurnTo to)
        {
            if (_imageContainer == null) return;

            // The first step after a joystick start is dropped here; see _isStarted.
            if (_isStarted)
            {
                _isStarted = false;
                return;
            }

            if (_isOnePixelMoving) return;

            // Stop then Start restarts the one-second interval, so the tap block lasts one second
            // after the latest step.
            if (!_disableVisionMoveTimer.IsEnabled)
            {
                _disableVisionMoveTimer.Start();
            }
            else
            {
                _disableVisionMoveTimer.Stop();
                _disableVisionMoveTimer.Start();
            }

            _isOnePixelMoving = true;

            double moveH = 0;
            double moveV = 0;

            double fieldOfViewH = _imageContainer.HorizontalFieldOfView;
            double fieldOfViewV = _imageContainer.VerticalFieldOfView;
            bool flip = _imageContainer.IsImageFlipped;

            // Joystick 방식 말고. 이동한 만큼 계산해서 호출.
            double onePixelHRadian = fieldOfViewH / App.CaptureImageWidth;
            double onePixelVRadian = (flip ? -1 : 1) * fieldOfViewV / App.CaptureImageHeight;

            DirectionPreset direction;
            switch (to)
            {
                case TurnTo.Right:
                    direction = DirectionPreset.Right;
                    moveH = onePixelHRadian;
                    break;
                case TurnTo.Down:
                    direction = DirectionPreset.Down;
                    moveV = onePixelVRadian;
                    break;
                case TurnTo.Left:
                    direction = DirectionPreset.Left;
                    moveH = -onePixelHRadian;
                    break;
                case TurnTo.Up:
                // Any unlisted direction falls through to Up, which moves by the negative vertical
                // step.
                default:
                    direction = DirectionPreset.Up;
                    moveV = -onePixelVRadian;
                    break;
            }

            if (direction == DirectionPreset.Left || direction == DirectionPreset.Right)
            {
                // 수평 이동.
                if (!ServoManager.MoveHorizontal(moveH, () =>
                {
                    _isOnePixelMoving = false;
                }))
                {
                    _isOnePixelMoving = false;
                }
            }
            else if (direction == DirectionPreset.Up || direction == DirectionPreset.Down)
            {
                // 수직 이동.
                if (!ServoManager.MoveVertical(moveV, () =>
                {
                    _isOnePixelMoving = false;
                }))
                {
                    _isOnePixelMoving = false;
                }
            }
        }

        /// <summary>
        /// 정지할때까지 조이스틱으로 이동.
        /// </summary>
        private async void StartJoystick(TurnTo to)
        {
            if (_imageContainer == null) return;

            _isOnePixelMoving = false;
            // Makes the next OnePixelMove return without moving, so the step raised by the same
            // press does not add to the joystick motion.
            _isStarted = true;

            DirectionPreset direction;
            switch (to)
            {
                case TurnTo.Right:
                    direction = DirectionPreset.Right;
                    break;
                case TurnTo.Down:
                    direction = DirectionPreset.Down;
                    break;
                case TurnTo.Left:
                    direction = DirectionPreset.Left;
                    break;
                case TurnTo.Up:
                default:
                    direction = DirectionPreset.Up;
                    break;
            }

            // Shared with StopJoystick, so a stop waits until the start and its wait for motion
            // have finished.
            await _lockObj.WaitAsync();
            // Speed halves with each zoom level: maximum / 4 / 2^(level − 1); e.g. zoom 3 gives
            // maximum / 16.
            if (JoystickManager.StartJoystick(direction, JoystickManager.TrackSpeedMaximum / 4 / Math.Pow(2, VisionManager.CurrentZoomLevel - 1)))
            {
                // Waits until the instrument reports Turning or about 500 polls of at least 1 ms
                // have passed, whichever comes first.
                int timeout = 0;
                while (true)
                {
                    if (JoystickManager.TurnState == TurningState.Turning || timeout > 500)
                    {
                        break;
                    }

                    await Task.Delay(1);
                    timeout++;
                }
            }
            _lockObj.Release();
        }

        /// <summary>
        /// 조이스틱 이동 중지.
        /// </summary>
        private async void StopJoystick()
        {
            // Retries the stop every millisecond until it is accepted or the turn state reads
            // Stopped, holding the semaphore so no new start can interleave.
            await _lockObj.WaitAsync();
            bool result = false;
            while (!result)
            {
                result = JoystickManager.StopJoystick(false);

                if (JoystickManager.TurnState == TurningState.Stopped)
                {
                    break;
                }

                await Task.Delay(1);
            }

            _lockObj.Release();
        }

        /// <summary>
        /// 이미지 캡쳐.
        /// </summary>
        private async void Capture()
        {
            // Progress stays visible until FacadeImageCapture hides it; when the capture cannot
            // start, the photo flag is cleared and an error is shown.
            BaseViewModel.Progress.Show(ProjectSally.Properties.Resources.PanoramaStarting, null, false, false);

            if (!VisionManager.StartCapture(FacadeImageCapture))
            {
                PhotoTaking = false;
                BaseViewModel.Progress.Hide();
                await App.Error(ProjectSally.Properties.Resources.Error, ProjectSally.Properties.Resources.AlertCaptureImage, IconType.Error, true);
            }
        }

        /// <summary>
        /// 얼굴 전환.
        /// </summary>
        private void ChangeFace()
        {
            ServoManager.ChangeFace();
        }

        /// <summary>
        /// 점좌표 찍기.
        /// </summary>
        /// <param name="point"></param>
        private void Plot(Xyz point)
        {
            // In area edit mode the point is added to the scan area; otherwise a plot works as a
            // tap turn.
            if (this.Model.IsAreaEdit) this.Model.Plot(point);
            else TapTurnTo(point);
        }


        /// <summary>
        /// 3DViewer 보여주기.
        /// </summary>
        private void Show3DViewer()
        {
            // Video and tilt streaming are stopped while the 3D viewer shows; the check timer
            // restarts them once the viewer is hidden.
            VisionManager.StopVideo();
            TiltManager.StopStreaming();

            this._viewerCheckTimer.Start();

            OverlayDataModel.Instance().ClearScanOverlay();
            Visibility.ViewerVisible = true;
        }

        /// <summary>
        /// Places the crosshair or plummet rectangle and shifts the image and visible overlays,
        /// using the telescope beam position from the current container.
        /// </summary>
        private void CalcCrosshair()
        {
            if (_imageContainer == null) return;

            IsCrosshairFlip = _imageContainer.IsImageFlipped;
            CrosshairWeight = ProjectManager.GetContainer<RegVision>().CrosshairWeight;
            CrosshairLength = ProjectManager.GetContainer<RegVision>().CrosshairLength;
            CrosshairSize = ProjectManager.GetContainer<RegVision>().CrosshairSize;

            PlummetRectAngleWeight = ProjectManager.GetContainer<RegVision>().PlummetRectAngleWeight;
            PlummetRectAngleLength = ProjectManager.GetContainer<RegVision>().PlummetRectAngleLength;
            PlummetRectAngleSize = 1;

            // The beam position is normalized to 0..1; when either coordinate is NaN no position
            // is changed.
            System.Windows.Point point = _imageContainer.GetTelescopeBeam();

            if (!double.IsNaN(point.X) && !double.IsNaN(point.Y))
            {
                System.Windows.Point capturePoint;

                if (Visibility.CalibrationVisible && VisionManager.CurrentCameraInformation == CameraInformation.Plummet)
                {
                    // In plummet calibration the rectangle is centered and the image is not
                    // shifted.
                    var plumbSize = (double)App.Current.Resources["PlummetRectAngleSize"] / 2;
                    PlummetRectAnglePosition = new System.Windows.Point(
                        (App.CaptureImageWidth / 2) - plumbSize,
                        (App.CaptureImageHeight / 2) - plumbSize);

                    capturePoint = new System.Windows.Point(0, 0);
                }
                else
                {
                    var reticleSize = (double)App.Current.Resources["CrosshairSize"] / 2;

                    // With a centering reticle the crosshair stays centered and the image moves so
                    // the beam lands under it; e.g. beam X 0.52 on width 640 shifts the image by
                    // −(0.02 × 640) = −12.8.
                    if (ProjectManager.GetContainer<RegVision>().IsCenteringReticle)
                    {
                        CrosshairPosition = new System.Windows.Point(
                           (0.5 * App.CaptureImageWidth) - reticleSize,
                           (0.5 * App.CaptureImageHeight) - reticleSize);

                        capturePoint = new System.Windows.Point(
                            -(point.X - 0.5) * App.CaptureImageWidth,
                            -(point.Y - 0.5) * App.CaptureImageHeight);
                    }
                    else
                    {
                        // Otherwise the crosshair moves onto the beam, e.g. 0.52 × 640 = 332.8
                        // minus half its size, and the image stays put.
                        CrosshairPosition = new System.Windows.Point(
                            (point.X * App.CaptureImageWidth) - reticleSize,
                            (point.Y * App.CaptureImageHeight) - reticleSize);

                        capturePoint = new System.Windows.Point(0, 0);
                    }
                }

                // Overlays get the same offset as the image so they stay aligned with it; each one
                // is moved only while its feature is shown.
                CapturePosition = capturePoint;

                if (OverlayModel.Coordinates != null)
                {
                    PointPlotPosition = capturePoint;
                }

                if (ScanParameterModel.Instance().InstrumentPoint != null)
                {
                    ViewerPosition = capturePoint;
                }
                if (ScanParameterModel.Instance().IsVisibleRectangularFrame)
                {
                    RectanglePosition = capturePoint;
                }
                if (ScanParameterModel.Instance().IsVisiblePolygonalFrame)
                {
                    PolygonalPosition = capturePoint;
                }
                if (ScanParameterModel.Instance().IsVisibleRingFrame)
                {
                    RingPosition = capturePoint;
                }
                if (ScanParameterModel.Instance().IsVisibleDomeFrame)
                {
                    DomePosition = capturePoint;
                }
            }
        }

        private void ShowVision()
        {
            if (!Visibility.ShowVision)
            {
                // Restarts video with the camera and zoom saved by the last HideVision.
                VisionManager.StartVideo(_hideCameraInformation, _hideZoomLevel);
                Visibility.ShowVision = true;
            }
        }

        private void HideVision()
        {
            if (Visibility.ShowVision)
            {
                // Saves the current camera and zoom so ShowVision can restore them.
                _hideCameraInformation = VisionManager.CurrentCameraInformation;
                _hideZoomLevel = VisionManager.CurrentZoomLevel;

                VisionManager.StopVideo();
                Visibility.ShowVision = false;
                Visibility.ProgressingVision = false;
            }
        }

        #endregion

        protected override void Response(RequestType req, object parameter)
        {
            if (req == RequestType.TakePhoto)
            {
                VisionViewModel.PhotoTaking = true;
                // A parameter that is not a PhotoParameter becomes null, and the capture then
                // saves a plain photo.
                _photoParam = parameter as PhotoParameter;
                Capture();
            }
            else if (req == RequestType.ShowVision)
            {
                ShowVision();
            }
            else if (req == RequestType.HideVision)
            {
                HideVision();
            }
        }

        /// <summary>
        /// Single-slot semaphore shared by all instances that keeps joystick start and stop from
        /// running at the same time.
        /// </summary>
        public static SemaphoreSlim _lockObj = new SemaphoreSlim(1, 1);
    }
}
