/*
 * Drives the autofocus calibration screen. It lets the user switch the camera between automatic
 * and manual focus and move the manual focus position by one or three steps. Throughout, it keeps
 * the shown distance and step in line with what VisionManager reports. OnShown puts the instrument
 * in a known state (scope normalized, prism target, video stopped, zoom 5, focus mode set) and
 * reads the current focus back. Video-capture events then reload the distance whenever it is NaN.
 * Step changes run on a background task, wait for SensorManager's queue to drain, and read the
 * real step and distance back.
 */
using System.Threading.Tasks;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;
using Brimeto.Ssi.Interfaces.Vision.Focus;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// オートフォーカス調整画面VM
    /// </summary>
    public class AutoFocusAdjustViewModel : CalibrationBaseViewModel
    {

        /// <summary>
        /// The constructor wires the Down commands to add to the step and the Up commands to
        /// subtract from it.
        /// </summary>
        public SyncCommand Down3FocusCommand { get; }
        public SyncCommand DownFocusCommand { get; }
        public SyncCommand UpFocusCommand { get; }
        public SyncCommand Up3FocusCommand { get; }


        /// <summary>
        /// Makes ChangeFocusStep ignore further button presses while a step change is still being
        /// applied and read back.
        /// </summary>
        bool _isFocusChanging;
        bool _isFocusModeAuto;
        /// <summary>
        /// NaN means no focus distance is known or available; FacadeVideoCapture reloads the value
        /// while it is NaN, and the FocusDistance setter never sends NaN to the device.
        /// </summary>
        double _focusDistance = double.NaN;
        int _focusStep;

        /// <summary>
        /// Queried from VisionManager on every get; FacadeVideoCapture raises its change
        /// notification on each frame so bindings re-query it.
        /// </summary>
        public bool IsEnableFocusMode => VisionManager.IsEnableFocus();

        public bool IsFocusModeAuto
        {
            get { return _isFocusModeAuto; }

            set
            {
                this.Set(ref _isFocusModeAuto, value);
                // The mode is sent to the device before the distance is re-read, so the shown
                // distance belongs to the new mode; it is NaN when focus is not available.
                VisionManager.ChangeFocusMode(IsFocusModeAuto ? FocusMode.Automatic : FocusMode.Manual);
                _focusDistance = IsEnableFocusMode ? VisionManager.GetFocus() : double.NaN;
                // Raised by hand because the field was written directly, which skips the
                // FocusDistance setter and so does not trigger ChangeFocus.
                RaisePropertyChanged("FocusDistance");
            }
        }

        public double FocusDistance
        {
            get { return _focusDistance; }

            set
            {
                this.Set(ref _focusDistance, value);
                // Only a real distance in manual mode is sent to the device; NaN assignments, and
                // any value set while in automatic mode, are only stored.
                if (!IsFocusModeAuto && !double.IsNaN(_focusDistance))
                {
                    ChangeFocus();
                }
            }
        }

        public int FocusStep
        {
            get { return _focusStep; }
            set { this.Set(ref _focusStep, value); }
        }

        public AutoFocusAdjustViewModel()
        {
            DownFocusCommand = new SyncCommand(AddFocusStep);
            UpFocusCommand = new SyncCommand(SubFocusStep);
            Down3FocusCommand = new SyncCommand(Add3FocusStep);
            Up3FocusCommand = new SyncCommand(Sub3FocusStep);

            SubscribeSensorEvent(SensorEventType.VideoCapture);
        }
        public override void End()
        {
            _model.MainView.ChangeView(CalibrationViewType.Menu);
        }
        public override async void OnShown()
        {
            NormalizeScope();
            // The device calls run off the UI thread; property changes raised inside the task come
            // from that worker thread.
            await Task.Run(() =>
            {
                TargetsManager.SetPrismTarget(true);
                VisionManager.StopVideo();
                bool ret = VisionManager.ChangeZoom(5);
                if (ret)
                {
                    Request<VisionToolsViewModel>(RequestType.ZoomChange, 5);
                }
                // The resulting mode is read back from CurrentFocusMode below instead of being
                // assumed from this call.
                VisionManager.ChangeFocusMode(false);

                // The fields are written directly, with notifications raised by hand, so that the
                // setters' side effects (ChangeFocusMode, SetFocus) do not fire during setup.
                _isFocusModeAuto = VisionManager.CurrentFocusMode == FocusMode.Automatic;
                RaisePropertyChanged("IsFocusModeAuto");

                _focusDistance = VisionManager.GetFocus();
                RaisePropertyChanged("FocusDistance");

                FocusStep = VisionManager.GetFocusStep();
            });
        }
        public override void Dispose()
        {
            UnsubscribeSensorEvent();
        }
        protected override void FacadeVideoCapture(IImageCapture e)
        {
            RaisePropertyChanged("IsEnableFocusMode");
            // In usable manual mode, distance and step are fetched only while the distance is NaN,
            // so once after it was cleared. Otherwise the distance is cleared, so the next usable
            // frame reloads it.
            if (IsEnableFocusMode && !IsFocusModeAuto)
            {
                if (double.IsNaN(FocusDistance))
                {
                    FocusDistance = VisionManager.GetFocus();
                    FocusStep = VisionManager.GetFocusStep();
                }
            }
            else
            {
                // Going through the setter is harmless here because its NaN check keeps
                // ChangeFocus from running.
                FocusDistance = double.NaN;
            }
        }
        private async void ChangeFocus()
        {
            // Polls every millisecond until SensorManager's queue is empty, so the readback below
            // reflects the applied focus and not the one before it.
            VisionManager.SetFocus(_focusDistance);
            while (!SensorManager.IsQueueEmpty)
            {
                await Task.Delay(1);
            }

            // The device may not land exactly on the requested value. Writing the field directly
            // avoids the setter sending the read-back value to the device again.
            _focusDistance = VisionManager.GetFocus();
            RaisePropertyChanged("FocusDistance");
            FocusStep = VisionManager.GetFocusStep();
        }

        private void AddFocusStep()
        {
            // For example, FocusStep 10 with Down3FocusCommand requests 13, and with
            // UpFocusCommand requests 9.
            ChangeFocusStep(FocusStep + 1);
        }

        private void SubFocusStep()
        {
            ChangeFocusStep(FocusStep - 1);
        }

        private void Add3FocusStep()
        {
            ChangeFocusStep(FocusStep + 3);
        }

        private void Sub3FocusStep()
        {
            ChangeFocusStep(FocusStep - 3);
        }

        private async void ChangeFocusStep(int step)
        {
            if (_isFocusChanging) return;
            _isFocusChanging = true;

            // Clamped to 0..380. For example, step 1 with Up3FocusCommand requests -2 and sends 0;
            // step 379 with Down3FocusCommand requests 382 and sends 380.
            if (step < 0)
            {
                step = 0;
            }
            if (step > 380)
            {
                step = 380;
            }
            await Task.Run(async () =>
            {
                // Set through the property so the device is switched to manual before the step is
                // applied.
                IsFocusModeAuto = false;
                VisionManager.SetFocusStep(step);
                while (!SensorManager.IsQueueEmpty)
                {
                    await Task.Delay(1);
                }
                // Read back rather than taken from step, so the display shows where the device
                // actually is.
                FocusStep = VisionManager.GetFocusStep();

                _focusDistance = VisionManager.GetFocus();
                RaisePropertyChanged("FocusDistance");
                // Cleared only after the readback, so presses that arrive during the wait are
                // dropped rather than queued.
                _isFocusChanging = false;
            });
        }

        public override async void Start()
        {
            // The popup's result decides the outcome; with false the screen stays where it is.
            bool ret = await Popup.ShowAsync<bool>(PopupType.CalibrationWait);
            if (ret)
            {
                // 処理正常完了 画面戻る
                _model.MainView.ChangeView(CalibrationViewType.Menu);
            }
        }
    }
}
