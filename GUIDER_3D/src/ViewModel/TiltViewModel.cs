/*
 * Drives a tilt popup with a circular level, two linear levels, degree-minute-second readouts, a
 * compensator switch and a camera preview. Sensor events for connection, tilt value, tilt state,
 * video frames and servo turning update the bubble positions, the in-range flag and the live
 * image. While the servo turns with the compensator on and tilt out of range, a shared two-second
 * timer either shows this popup or sends a tools message, depending on App.Comm. OnShown records
 * the compensator and video settings and switches to the Sighting camera. Accept and Cancel call
 * Uninitialize, which refuses to close while the compensator is on and tilt is out of range.
 */
using CartoGIS.Utils;
using CartridgeClass;
using Melvovex.Calc;
using MessageDefine;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Brimeto.Ssi.Connection;
using Brimeto.Ssi.Interfaces.Servo;
using Brimeto.Ssi.Interfaces.Tilt;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace ProjectSally.ViewModel
{
    public class TiltViewModel : BasePopupViewModel
    {
        /// <summary>
        /// Half a degree in radians, about 0.008727. PerPixel divides it by the inner ellipse
        /// radius, so a tilt of exactly Threshold moves the circular bubble one inner radius from
        /// the centre.
        /// </summary>
        public const double Threshold = 0.5 * Math.PI / 180;
        /// <summary>
        /// Read once when the type is initialised, so these resources must exist then and be stored
        /// as doubles, or the cast throws.
        /// </summary>
        private static readonly double BubbleCenter = (double)Application.Current.Resources["TiltBubbleCenter"];
        private static readonly double BubbleHorzVertCenter = (double)Application.Current.Resources["TiltBubbleHorzVertCenter"];
        private static readonly double PerPixel = Threshold / (double)Application.Current.Resources["TiltInnerEllipseRadius"];
        /// <summary>
        /// The camera in use before the popup was shown; Uninitialize restarts it.
        /// </summary>
        private CameraInformation _savedCameraInformation = CameraInformation.Unknown;
        /// <summary>
        /// NaN means no usable reading: GetTiltValueStr returns an empty string for it, and
        /// CheckBubbleState sets both values back to NaN when it hides the bubbles.
        /// </summary>
        private double _sighting = double.NaN;
        private double _trunnion = double.NaN;
        /// <summary>
        /// True until Accept succeeds and again after a disconnect; while true, OnShown plays no
        /// TiltOver sound.
        /// </summary>
        private bool _isFirstShow = true;

        /// <summary>
        /// Snapshots taken in OnShown that Cancel restores.
        /// </summary>
        private bool _shownedCompensator;
        private bool _shownedCamera;

        /// <summary>
        /// The clamp radius equals the centre offset, so a clamped bubble stays inside a square of
        /// side 2 × BubbleCenter.
        /// </summary>
        private static readonly double BubbleMaximum = BubbleCenter;
        private bool _isVisibleBubble;
        private bool _isVisibleHorzVertBubble;

        /// <summary>
        /// Static, so every instance shares this timer, and each constructor call adds another Tick
        /// handler to it.
        /// </summary>
        private static DispatcherTimer _tiltOverTimer = new DispatcherTimer(DispatcherPriority.Background);
        public string Sighting
        {
            get { return GetTiltValueStr(_sighting); }
        }

        public string Trunnion
        {
            get { return GetTiltValueStr(_trunnion); }
        }

        public string CompensatorState
        {
            get { return IsRange 
                    ? Resources.Compensator + "：OK" 
                    : Resources.Compensator + "：" + Resources.OutOfRange; }
        }

        public bool IsVisibleBubble
        {
            get { return _isVisibleBubble; }
            set { Set(ref _isVisibleBubble, value); }
        }

        public bool IsVisibleHorzVertBubble
        {
            get { return _isVisibleHorzVertBubble; }
            set { Set(ref _isVisibleHorzVertBubble, value); }
        }

        private bool isShowBubble = true;

        public bool IsShowBubble
        {
            get { return isShowBubble; }
            set { Set(ref isShowBubble, value); }
        }

        private Stream _captureImage;

        /// <summary>
        /// IsEnableCapture is derived from this stream, so its change is raised here as well.
        /// </summary>
        public Stream CaptureImage
        {
            get { return _captureImage; }
            set
            {
                Set(ref _captureImage, value);
                RaisePropertyChanged("IsEnableCapture");
            }
        }

        public bool IsEnableCapture
        {
            get { return CaptureImage != null; }
        }

        private Point _bubblePosition = new Point(BubbleCenter, BubbleCenter);

        public Point BubblePosition
        {
            get { return _bubblePosition; }
            set { Set(ref _bubblePosition, value); }
        }


        private Point _bubblePositionSighting = new Point(0, BubbleHorzVertCenter);

        public Point BubblePositionSighting
        {
            get { return _bubblePositionSighting; }
            set { Set(ref _bubblePositionSighting, value); }
        }


        private Point _bubblePositionTrunnion = new Point(BubbleHorzVertCenter, 0);

        public Point BubblePositionTrunnion
        {
            get { return _bubblePositionTrunnion; }
            set { Set(ref _bubblePositionTrunnion, value); }
        }


        private bool _isRange;

        public bool IsRange
        {
            get { return _isRange; }
            set { Set(ref _isRange, value); }
        }

        private bool _isShowVideo = true;

        public bool IsShowVideo
        {
            get { return _isShowVideo; }
            set
            {
                Set(ref _isShowVideo, value);
            }
        }

        /// <summary>
        /// Reads TiltManager directly. The setter only toggles when the value differs, and the
        /// change notification comes later from ChangeCompensatorState.
        /// </summary>
        public bool EnableCompensator
        {
            get { return TiltManager.IsEnabledCompensator; }
            set { if (value != TiltManager.IsEnabledCompensator) ChangeCompensatorState(); }
        }

        public SyncCommand CancelCommand { get; }
        public SyncCommand AcceptCommand { get; }
        public SyncCommand CaptureCommand { get; }

        private bool _cancelable = false;
        public bool Cancelable
        {
            get { return _cancelable; }
            set { Set(ref _cancelable, value); }
        }

        private bool _enableButton = false;
        public bool EnableButton
        {
            get { return _enableButton; }
            set { Set(ref _enableButton, value); }
        }

        public TiltViewModel() : base(PopupType.Tilt)
        {
            CancelCommand = new SyncCommand(Cancel);
            AcceptCommand = new SyncCommand(Accept);
            CaptureCommand = new SyncCommand(Capture);
            IsCancelable = false;
            UseOk = false;

            SubscribeSensorEvent(SensorEventType.ConnectionState,
                                 SensorEventType.TiltValue,
                                 SensorEventType.TiltState,
                                 SensorEventType.VideoCapture,
                                 SensorEventType.TurnToState);

            // Once the conditions in ShouldStartTiltOverTimer hold, the popup or message follows
            // two seconds later unless the timer is stopped first.
            _tiltOverTimer.Interval = TimeSpan.FromSeconds(2);
            _tiltOverTimer.Tick += OnTiltOverTimerTick;

            SubscribeResponse();
        }

        public override void Dispose()
        {
            UnsubscribeSensorEvent();
        }

        /// <summary>
        /// On connect, the compensator is enabled and tilt streaming starts. Any other state makes
        /// the next showing count as the first one and clears Cancelable.
        /// </summary>
        protected override void FacadeConnectionState(ConnectionState e)
        {
            if (e.Equals(ConnectionState.Connected))
            {
                TiltManager.EnableCompensator();
                TiltManager.StartStreaming();
            }
            else
            {
                _isFirstShow = true;
                Cancelable = false;
            }
        }

        protected override void FacadeVideoCapture(IImageCapture e)
        {
            // Set on every frame, even skipped ones, so the buttons that OnShown disabled come
            // back once video arrives.
            EnableButton = true;
            if (App.IsDialogShow || ProgressMasterModel.Instance().IsVisible)
            {
                return;
            }
            // A frame is kept only while this popup is current, video is on and the Sighting
            // camera is active. Otherwise the image is cleared, which also disables capture.
            if (IsShowVideo
                    && Popup.IsCurrent(PopupType.Tilt)
                    && VisionManager.CurrentCameraInformation == CameraInformation.Sighting
                )
            {
                CaptureImage = e.Stream;
            }
            else CaptureImage = null;
        }

        protected override void FacadeTurnToState(TurnToState e)
        {
            // Decides by ServoManager.ServoState rather than by the event value. Any state other
            // than TurningTo stops a pending timer.
            if (ServoManager.ServoState == TurnToState.TurningTo)
            {
                if (ShouldStartTiltOverTimer())
                {
                    _tiltOverTimer.Start();
                }
            }
            else
            {
                _tiltOverTimer.Stop();
            }
        }

        protected override void FacadeTiltState(TiltState e)
        {
            // IsRange has to be updated before CheckBubbleState, which reads it.
            IsRange = e == TiltState.TiltIsInRange;
            CheckBubbleState();
            RaisePropertyChanged("CompensatorState");
            if (EnableCompensator && IsRange)
            {
                App.SendToolsEvent(MessageCode.c_MessageSetupImprove_TiltInRange);
            }
            // The timer logic runs only after a successful Accept (Cancelable) or in App.Comm
            // mode.
            if (Cancelable || App.Comm)
            {
                if (ShouldStartTiltOverTimer())
                {
                    _tiltOverTimer.Start();
                }
                else _tiltOverTimer.Stop();
            }
        }

        protected override void FacadeTiltValue(TiltValue e)
        {
            if (e == null)
            {
                return;
            }
            // The readouts show the negated angles, while the bubbles below use the raw values.
            _sighting = -e.Sighting;
            _trunnion = -e.Trunnion;
            if (Popup.IsCurrent(PopupType.Tilt))
            {
                // Tilt in pixels: a trunnion tilt equal to Threshold gives xx equal to the inner
                // ellipse radius. The linear bubbles use five times these offsets.
                double xx = e.Trunnion / PerPixel;
                double yy = e.Sighting / PerPixel;
                double tx = xx * 5;
                double ty = yy * 5;
                double dx = Math.Abs(xx);
                double dy = Math.Abs(yy);
                double distance = Math.Sqrt(dx * dx + dy * dy);
                // A bubble beyond the clamp radius is placed on the circle of radius
                // BubbleMaximum, in the direction of its unclamped point. For example, xx = 0 and
                // yy = 2 × BubbleCenter gives the point (C, 3C); Alph returns π/2, so the bubble
                // sits at (C, 2C).
                if (distance > BubbleMaximum)
                {
                    var alph = Alph(BubbleCenter, BubbleCenter, BubbleCenter - xx, BubbleCenter + yy);
                    BubblePosition = new Point(BubbleCenter + BubbleMaximum * Math.Cos(alph), BubbleCenter + BubbleMaximum * Math.Sin(alph));
                }
                else
                {
                    BubblePosition = new Point(BubbleCenter - xx, BubbleCenter + yy);
                }

                // The trunnion bubble moves opposite to tx and the sighting bubble moves with ty.
                // Both stop at BubbleMaximum from BubbleHorzVertCenter.
                if (Math.Abs(tx) > BubbleMaximum)
                {
                    if (tx < 0)
                    {
                        BubblePositionTrunnion = new Point(BubbleHorzVertCenter + BubbleMaximum, 0);
                    }
                    else
                    {
                        BubblePositionTrunnion = new Point(BubbleHorzVertCenter - BubbleMaximum, 0);
                    }
                }
                else
                {
                    BubblePositionTrunnion = new Point(BubbleHorzVertCenter - tx, 0);
                }

                if (Math.Abs(ty) > BubbleMaximum)
                {
                    if (ty < 0)
                    {
                        BubblePositionSighting = new Point(0, BubbleHorzVertCenter - BubbleMaximum);
                    }
                    else
                    {
                        BubblePositionSighting = new Point(0, BubbleHorzVertCenter + BubbleMaximum);
                    }
                }
                else
                {
                    BubblePositionSighting = new Point(0, BubbleHorzVertCenter + ty);
                }
                RaisePropertyChanged("Sighting");
                RaisePropertyChanged("Trunnion");
            }
            // Runs even when the popup is not current, so it can still reset the stored values to
            // NaN.
            CheckBubbleState();
        }

        /// <summary>
        /// Passed to VisionManager.StartCapture as the callback for Capture.
        /// </summary>
        protected async void FacadeImageCapture(ImageContainer e)
        {
            // The progress started in Capture is hidden first; results from other cameras are then
            // ignored.
            Progress.Hide();
            if (VisionManager.CurrentCameraInformation != CameraInformation.Sighting) return;
            if (e == null)
            {
                await App.Error(Resources.Error, Resources.AlertCaptureImage, IconType.Error);
                return;
            }
            await App.Photo(e, new Point(0.5, 0.5));
        }

        private void OnTiltOverTimerTick(object sender, EventArgs e)
        {
            // One-shot: each tick stops the timer. Without Comm, Cancelable is cleared so that
            // OnShown plays the TiltOver sound, and the popup is shown.
            _tiltOverTimer.Stop();
            if(!App.Comm)
            {
                Cancelable = false;
                Popup.Show(PopupType.Tilt);
            }
            else
            {
                App.SendToolsEvent(MessageCode.c_MessageSetupImprove_TiltOver);
            }
        }

        /// <summary>
        /// Toggles the compensator, then polls every 100 ms with no timeout until the sensor queue
        /// reports empty, and only then raises EnableCompensator so bindings re-read TiltManager.
        /// </summary>
        private async void ChangeCompensatorState()
        {
            if (EnableCompensator)
            {
                TiltManager.DisableCompensator();
            }
            else
            {
                TiltManager.EnableCompensator();
            }
            while (!SensorManager.IsQueueEmpty)
            {
                await Task.Delay(100);
            }
            RaisePropertyChanged("EnableCompensator");
        }

        /// <summary>
        /// Returns false after a beep while the compensator is on and tilt is out of range, which
        /// keeps the popup open. Otherwise it restarts the saved camera only when tilt is not
        /// ignored and ShowVision is set, and stops video in every other case.
        /// </summary>
        private bool Uninitialize()
        {
            if (EnableCompensator && !IsRange)
            {
                SoundManager.Play(SoundType.Beep);
                return false;
            }
            if (!TiltManager.IgnoreTilt)
            {
                if (Visibility.ShowVision)
                {
                    VisionManager.StartVideo(_savedCameraInformation, VisionManager.CurrentZoomLevel);
                }
                else
                {
                    VisionManager.StopVideo();
                }
            }
            else
            {
            VisionManager.StopVideo();
            }

            return true;
        }

        private void CheckBubbleState()
        {
            if (IsShowBubble)
            {
                // Both bubbles are hidden when tilt is out of range and either angle is NaN or
                // exactly zero. Resetting both angles to NaN then blanks the readouts too.
                if (((IsRange == false) && (double.IsNaN(_sighting) || double.IsNaN(_trunnion)))
                    || ((IsRange == false) && (_sighting == 0 || _trunnion == 0))
                    )
                {
                    IsVisibleBubble = false;
                    IsVisibleHorzVertBubble = false;
                    _sighting = double.NaN;
                    _trunnion = double.NaN;
                }
                else
                {
                    IsVisibleBubble = true;
                    IsVisibleHorzVertBubble = true;
                }
            } else
            {
                // Only the circular bubble is hidden here; the linear bubbles keep their last
                // visibility.
                IsVisibleBubble = false;
            }
        }

        private string GetTiltValueStr(double value)
        {
            if (double.IsNaN(value))
            {
                return string.Empty;
            }
            bool isMarked = value < 0;
            // The four-decimal text is read as degrees, then two minute digits, then two second
            // digits. If RadToDms yields 1.0502, the parts are 1, 05 and 02, giving 1°05'02";
            // 0.1735 gives 17'35" with no degree part. The sign comes from the original value,
            // because the absolute value is what gets formatted.
            string str = AngUtil.RadToDms(Math.Abs(value)).ToString("F4", CultureInfo.InvariantCulture);
            var temp = str.Split('.');
            var _dg = int.Parse(temp[0]);
            var _mn = int.Parse(temp[1].Substring(0, 2));
            var _se = int.Parse(temp[1].Substring(2));
            if (_dg > 0)
                return (isMarked ? "-" : "") + $"{_dg}°{_mn:D2}'{_se:D2}\"";
            else
                return (isMarked ? "-" : "") +  $"{_mn}'{_se:D2}\"";
        }

        private void Cancel()
        {
            // Puts back the compensator and video settings from OnShown before the close check.
            // The compensator restore goes through the setter's asynchronous toggle.
            EnableCompensator = _shownedCompensator;
            IsShowVideo = _shownedCamera;
            if (Uninitialize())
            {
                Popup.Hide();
            }
        }

        private void Accept()
        {
            if (Uninitialize())
            {
                // After an Accept, the timer path in FacadeTiltState is enabled, and later
                // automatic showings play the TiltOver sound.
                Cancelable = true;
                _isFirstShow = false;
                Popup.Hide();
            }
        }

        /// <summary>
        /// Returns the direction from (x1, y1) to (x2, y2) in [0, 2π). For dx = 1, dy = 1 it gives
        /// π/4 + 2π, which wraps to π/4. For dx = 1, dy = -1 it gives 7π/4. For dx = -1, dy = -1 it
        /// gives π/4 + π = 5π/4. When dx = 0, the sign of dy alone picks 0, π/2 or 3π/2.
        /// </summary>
        private double Alph(double x1, double y1, double x2, double y2)
        {
            double dx = x2 - x1;
            double dy = y2 - y1;
            double alph = Math.Atan(dy / dx);
            double alph2 = 0;
            if (dx == 0)
            {
                if (dy == 0) alph2 = 0;
                if (dy > 0) alph2 = Math.PI / 2;
                if (dy < 0) alph2 = 3 * Math.PI / 2;
            }
            if (dx != 0) alph = Math.Atan(dy / dx);
            if (dx > 0) alph2 = alph + 2 * Math.PI;
            if (dx < 0) alph2 = alph + 1 * Math.PI;
            return alph2 >= 2 * Math.PI ? alph2 - 2 * Math.PI : alph2;
        }

        private async void Capture()
        {
            // The progress shown here is hidden either by the failure branch below or by
            // FacadeImageCapture once a result arrives.
            Progress.Show(Resources.PanoramaStarting);
            if (!VisionManager.StartCapture(FacadeImageCapture))
            {
                Progress.Hide();
                await App.Error(Resources.Error, Resources.AlertCaptureImage, IconType.Error);
            }
        }

        private bool ShouldStartTiltOverTimer()
        {
            // All five conditions must hold: the popup was accepted or Comm is on, tilt is out of
            // range, the compensator is on, another popup is current, and the servo is turning.
            if ((Cancelable || App.Comm)
                    && !IsRange
                    && EnableCompensator
                    && !Popup.IsCurrent(PopupType.Tilt)
                    && ServoManager.ServoState == TurnToState.TurningTo)
            {
                return true;
            }
            return false;
        }

        public override async void OnShown()
        {
            // The sound plays only when the popup opens without a prior Accept after the first
            // showing, as happens when the timer tick shows it.
            JoystickManager.StopJoystick();
            if (!Cancelable && !_isFirstShow)
            {
                SoundManager.Play(SoundType.TiltOver);
            }
            // Polls every 10 ms until the sensor queue is empty, so the snapshot below sees the
            // compensator state that TiltManager settled on.
            while (!SensorManager.IsQueueEmpty)
            {
                await Task.Delay(10);
            }
            RaisePropertyChanged("EnableCompensator");
            _shownedCompensator = EnableCompensator;
            _shownedCamera = IsShowVideo;
            // Buttons and capture stay disabled until the next video frame arrives. The current
            // camera is saved before switching to Sighting, so Uninitialize can restore it.
            EnableButton = false;
            CaptureImage = null;
            _savedCameraInformation = VisionManager.CurrentCameraInformation;
            VisionManager.StartVideo(CameraInformation.Sighting, VisionManager.CurrentZoomLevel);
            base.OnShown();
        }

        protected override void Response(RequestType req, object parameter)
        {
            // Ignoring tilt also stops a pending timer, and it makes Uninitialize stop video
            // instead of restoring the saved camera.
            if (req == RequestType.IgnoreTiltOn)
            {
                _tiltOverTimer.Stop();
                TiltManager.IgnoreTilt = true;
            }
            else if (req == RequestType.IgnoreTiltOff)
            {
                TiltManager.IgnoreTilt = false;
            }
        }
    }
}
