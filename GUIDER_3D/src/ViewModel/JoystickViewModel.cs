/*
 * Popup for turning the instrument by hand. Held direction buttons start and stop a continuous
 * turn, single taps move by one camera pixel, and further commands turn to fixed or given angles
 * or start a prism search. Start and stop share the static semaphore _lockObj, so a stop waits
 * until a pending start has finished. _isPrism and _isAutoLockOn describe the current target. They
 * are read from settings at construction and refreshed on show and on each target sensor event.
 * Search uses them to decide whether to switch the target first.
 */
using Melvovex.Calc;
using ProjectSally.Model;
using ProjectSally.Ssi;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Ssi.Interfaces.Joystick;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace ProjectSally.ViewModel
{
    public class JoystickViewModel : BasePopupViewModel
    {
        /// <summary>
        /// Direction values exposed so the view can pass them as command parameters.
        /// </summary>
        public DirectionPreset Up => DirectionPreset.Up;
        public DirectionPreset Right => DirectionPreset.Right;
        public DirectionPreset Down => DirectionPreset.Down;
        public DirectionPreset Left => DirectionPreset.Left;

        public SyncCommand<DirectionPreset> StartJoystickCommand { get; }
        public SyncCommand StopJoystickCommand { get; }
        public SyncCommand<DirectionPreset> FineMoveCommand { get; }
        public SyncCommand TurnHorizontalZeroCommand { get; }
        public SyncCommand TurnVerticalFrontCommand { get; }
        public SyncCommand SearchCommand { get; }

        public SyncCommand<double> ToHorizontalAngleCommand { get; }
        public SyncCommand<double> ToVerticalAngleCommand { get; }

        /// <summary>
        /// Set back to true by the completion callbacks of ToHorizontalAngle and ToVerticalAngle.
        /// </summary>
        private bool _toAngleCompleted = true;
        public bool ToAngleCompleted
        {
            get { return _toAngleCompleted; }
            set { Set(ref _toAngleCompleted, value); }
        }

        /// <summary>
        /// Speed step applied as tenths of the maximum track speed. The default of 3 gives 30
        /// percent.
        /// </summary>
        private int _joystickSpeed = 3;
        public int JoystickSpeed
        {
            get { return _joystickSpeed; }
            set { Set(ref _joystickSpeed, value); }
        }

        private bool _isPrism = ProjectManager.GetContainer<RegInst>().IsPrism;
        private bool _isAutoLockOn =
            ProjectManager.GetContainer<RegInst>().AutoLockState == AutoLockState.AutoLockOn;

        public JoystickViewModel() : base(PopupType.Joystick)
        {
            StartJoystickCommand = new SyncCommand<DirectionPreset>(StartJoystick);
            StopJoystickCommand = new SyncCommand(StopJoystick);
            FineMoveCommand = new SyncCommand<DirectionPreset>(FineMove);
            TurnHorizontalZeroCommand = new SyncCommand(TurnHorizontalZero);
            TurnVerticalFrontCommand = new SyncCommand(TurnVerticalFront);
            SearchCommand = new SyncCommand(Search);
            ToHorizontalAngleCommand = new SyncCommand<double>(ToHorizontalAngle);
            ToVerticalAngleCommand = new SyncCommand<double>(ToVerticalAngle);

            UseOk = false;

            // Subscribes to target events so FacadeTarget keeps the prism flags current; Dispose
            // unsubscribes.
            SubscribeSensorEvent(SensorEventType.Target);
        }

        public override void Dispose()
        {
            UnsubscribeSensorEvent();
        }

        public override void OnShown()
        {
            // When the target is not a prism, the auto-lock flag keeps its previous value. Search
            // checks _isPrism first, so that stale value does not decide anything there.
            _isPrism = TargetsManager.CurrentTarget is IPrismAdvancedTarget;
            if (_isPrism)
                _isAutoLockOn = (TargetsManager.CurrentTarget as IPrismAdvancedTarget).WorkingMode == WorkingMode.AutoLock;
        }

        protected override void FacadeTarget(ITarget e)
        {
            _isPrism = e is IPrismAdvancedTarget;
            if (_isPrism)
                _isAutoLockOn = (e as IPrismAdvancedTarget).WorkingMode == WorkingMode.AutoLock;
        }

        /// <summary>
        /// Requests a turn at JoystickSpeed tenths of the maximum speed; for example, speed 5 gives
        /// half of TrackSpeedMaximum. If the request is accepted, it polls for StartTurning with 1
        /// ms delays and stops waiting after just over 500 tries. It releases the lock either way.
        /// </summary>
        private async void StartJoystick(DirectionPreset direction)
        {
            await _lockObj.WaitAsync();
            if (JoystickManager.StartJoystick(direction, JoystickManager.TrackSpeedMaximum / 10.0 * JoystickSpeed))
            {
                var timeout = 0;
                while (true)
                {
                    if (JoystickManager.TurnState == TurningState.StartTurning)
                    {
                        break;
                    }
                    if (timeout > 500)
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
        /// Retries StopJoystick, waiting 1 ms between tries, until it reports success or the turn
        /// state is Stopped. It holds the lock the whole time, so a following start waits until the
        /// stop has finished.
        /// </summary>
        private async void StopJoystick()
        {
            await _lockObj.WaitAsync();
            var result = false;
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
        /// Turns by the angle one image pixel covers, which is the field of view divided by the
        /// capture size. Example: a horizontal field of view of 0.02 over 2000 pixels gives a step
        /// of 0.00001. Up and Down use the vertical step, negated when the image is flipped. Any
        /// other direction returns without moving.
        /// </summary>
        private void FineMove(DirectionPreset direction)
        {
            var hDelta = 0.0;
            var vDelta = 0.0;
            var distance = VisionManager.Container.ImageSlopeDistance;
            var widthAngle = VisionManager.Container.HorizontalFieldOfView;
            var heightAngle = VisionManager.Container.VerticalFieldOfView;
            var flip = VisionManager.Container.IsImageFlipped;

            var widthOffset = widthAngle / App.CaptureImageWidth;
            var heightOffset = (flip ? -1 : 1) * heightAngle / App.CaptureImageHeight;

            switch (direction)
            {
                case DirectionPreset.Up:
                    vDelta = -heightOffset;
                    break;
                case DirectionPreset.Right:
                    hDelta = widthOffset;
                    break;
                case DirectionPreset.Down:
                    vDelta = heightOffset;
                    break;
                case DirectionPreset.Left:
                    hDelta = -widthOffset;
                    break;
                default:
                    return;
            }

            if (direction == DirectionPreset.Left || direction == DirectionPreset.Right)
            {
                ServoManager.MoveHorizontal(hDelta);
            }
            else
            {
                ServoManager.MoveVertical(vDelta);
            }
        }

        private void TurnHorizontalZero()
        {
            ServoManager.TurnToHorizontal(0.0);
        }

        /// <summary>
        /// Turns to 90 degrees vertical, or 270 when the image is flipped, converted to radians.
        /// </summary>
        private void TurnVerticalFront()
        {
            ServoManager.TurnToVertical((VisionManager.Container.IsImageFlipped ? 270.0 : 90.0).ToRadians());
        }

        /// <summary>
        /// Switches to a prism target in auto-lock mode unless one is already set. It then starts a
        /// search with the stored search angles, which are held in DMS and converted to radians,
        /// and hides the popup.
        /// </summary>
        private void Search()
        {
            if (!_isPrism || !_isAutoLockOn)
            {
                TargetsManager.SetPrismTarget(WorkingMode.AutoLock);
            }

            var hz = AngUtil.DmsToRad(ProjectManager.GetContainer<RegInst>().SearchHorizontalAngle);
            var vt = AngUtil.DmsToRad(ProjectManager.GetContainer<RegInst>().SearchVerticalAngle);

            TargetsManager.StartSearch(hz, vt);

            Popup.Hide();
        }

        private void ToHorizontalAngle(double angle)
        {
            ServoManager.TurnToHorizontal(angle, () => { ToAngleCompleted = true; });
        }

        private void ToVerticalAngle(double angle)
        {
            ServoManager.TurnToVertical(angle, () => { ToAngleCompleted = true; });
        }

        /// <summary>
        /// Static, so every JoystickViewModel instance shares this one-slot lock for start and
        /// stop.
        /// </summary>
        public static SemaphoreSlim _lockObj = new SemaphoreSlim(1, 1);
    }
}
