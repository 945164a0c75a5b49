/*
 * A popup view model that exposes camera image settings and crosshair appearance for binding.
 * Crosshair options are read from the RegVision container on every get, and each set writes back
 * through SetContainer. Brightness, sharpness, quality and focus are cached in fields seeded from
 * VisionManager and pushed back to the camera or registry when set. OnShown reloads these fields
 * from the current state. Focus can be changed by distance or by step; both paths wait until
 * SensorManager's queue is empty, then read the resulting values back. Requests arriving through
 * Response go through the same setters, and video capture and status events refresh the focus and
 * white-balance state.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melvovex.Shared.Message;
using ProjectSally.Model;
using ProjectSally.Ssi;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace ProjectSally.ViewModel
{
    public class VisionOptionsViewModel : BasePopupViewModel
    {
        /// <summary>
        /// Static aliases for the four white-balance types, one for each Is* flag below; Automatic
        /// maps to AUTO_LAMP_FLASH.
        /// </summary>
        public static WhiteBalanceType Automatic => WhiteBalanceType.AUTO_LAMP_FLASH;

        public static WhiteBalanceType Daylight => WhiteBalanceType.DAY;

        public static WhiteBalanceType Cloudy => WhiteBalanceType.CLOUDY;

        public static WhiteBalanceType LightBulb => WhiteBalanceType.LIGHTBULB;

        /// <summary>
        /// Each crosshair flag is true when its stored field holds the flag's code. Weight, length
        /// and size each use 2 for thin, short or small, 1 for normal, and 0 for bold, long or
        /// large. Setting the flag to either true or false writes that code.
        /// </summary>
        public bool CrosshairWeightThin
        {
            get { return ProjectManager.GetContainer<RegVision>().CrosshairWeight == 2; }
            set { var reg = ProjectManager.GetContainer<RegVision>(); reg.CrosshairWeight = 2; SaveCrosshairState(reg); }
        }

        public bool CrosshairWeightNormal
        {
            get { return ProjectManager.GetContainer<RegVision>().CrosshairWeight == 1; }
            set { var reg = ProjectManager.GetContainer<RegVision>(); reg.CrosshairWeight = 1; SaveCrosshairState(reg); }
        }

        public bool CrosshairWeightBold
        {
            get { return ProjectManager.GetContainer<RegVision>().CrosshairWeight == 0; }
            set { var reg = ProjectManager.GetContainer<RegVision>(); reg.CrosshairWeight = 0; SaveCrosshairState(reg); }
        }

        public bool CrosshairLengthShort
        {
            get { return ProjectManager.GetContainer<RegVision>().CrosshairLength == 2; }
            set { var reg = ProjectManager.GetContainer<RegVision>(); reg.CrosshairLength = 2; SaveCrosshairState(reg); }
        }

        public bool CrosshairLengthNormal
        {
            get { return ProjectManager.GetContainer<RegVision>().CrosshairLength == 1; }
            set { var reg = ProjectManager.GetContainer<RegVision>(); reg.CrosshairLength = 1; SaveCrosshairState(reg); }
        }

        public bool CrosshairLengthLong
        {
            get { return ProjectManager.GetContainer<RegVision>().CrosshairLength == 0; }
            set { var reg = ProjectManager.GetContainer<RegVision>(); reg.CrosshairLength = 0; SaveCrosshairState(reg); }
        }

        public bool CrosshairSizeSmall
        {
            get { return ProjectManager.GetContainer<RegVision>().CrosshairSize == 2; }
            set { var reg = ProjectManager.GetContainer<RegVision>(); reg.CrosshairSize = 2; SaveCrosshairState(reg); }
        }

        public bool CrosshairSizeNormal
        {
            get { return ProjectManager.GetContainer<RegVision>().CrosshairSize == 1; }
            set { var reg = ProjectManager.GetContainer<RegVision>(); reg.CrosshairSize = 1; SaveCrosshairState(reg); }
        }

        public bool CrosshairSizeLarge
        {
            get { return ProjectManager.GetContainer<RegVision>().CrosshairSize == 0; }
            set { var reg = ProjectManager.GetContainer<RegVision>(); reg.CrosshairSize = 0; SaveCrosshairState(reg); }
        }

        /// <summary>
        /// Seeded when the view model is built. OnShown assigns the field directly, so reloading it
        /// sends no brightness change back to the camera.
        /// </summary>
        private int _currentBrightness = VisionManager.CurrentBrightness;
        public int CurrentBrightness
        {
            get { return _currentBrightness; }
            // The setter always forwards the value to VisionManager, so a brightness arriving
            // through Response also reaches the camera.
            set { Set(ref _currentBrightness, value); ChangeBrightness(); }
        }

        private int _currentSharpness = VisionManager.CurrentSharpness;

        public int CurrentSharpness
        {
            get { return _currentSharpness; }
            set { Set(ref _currentSharpness, value); ChangeSharpness(); }
        }

        /// <summary>
        /// Stays zero until OnShown loads it from RegVision.
        /// </summary>
        private int _quality;

        public int Quality
        {
            get { return _quality; }
            set
            {
                // The new quality is saved to RegVision, then video restarts with the current
                // camera and zoom level so the stream picks up the setting.
                Set(ref _quality, value);
                RegVision reg = ProjectManager.GetContainer<RegVision>();
                reg.Quality = value;
                ProjectManager.SetContainer(reg, false);
                VisionManager.StartVideo(VisionManager.CurrentCameraInformation, VisionManager.CurrentZoomLevel);
            }
        }

        public bool IsAutoWhiteBalance => VisionManager.CurrentWhiteBalance == WhiteBalanceType.AUTO_LAMP_FLASH;

        public bool IsDaylight => VisionManager.CurrentWhiteBalance == WhiteBalanceType.DAY;

        public bool IsCloudy => VisionManager.CurrentWhiteBalance == WhiteBalanceType.CLOUDY;

        public bool IsLightBulb => VisionManager.CurrentWhiteBalance == WhiteBalanceType.LIGHTBULB;


        public bool IsEnableFocusMode => VisionManager.IsEnableFocus();

        /// <summary>
        /// The initial focus mode is read from VisionManager; OnShown reads it again off the
        /// calling thread.
        /// </summary>
        private bool _isFocusModeAuto = VisionManager.CurrentFocusMode == Brimeto.Ssi.Interfaces.Vision.Focus.FocusMode.AUTOFOCUS ? true : false;

        public bool IsFocusModeAuto
        {
            get { return _isFocusModeAuto; }
            set
            {
                // The distance is written to the field rather than the property, so the
                // FocusDistance setter does not call ChangeFocus. It is NaN when focus is not
                // enabled.
                Set(ref _isFocusModeAuto, value);
                VisionManager.ChangeFocusMode(IsFocusModeAuto ? Brimeto.Ssi.Interfaces.Vision.Focus.FocusMode.AUTOFOCUS : Brimeto.Ssi.Interfaces.Vision.Focus.FocusMode.MANUAL);
                _focusDistance = IsEnableFocusMode ? VisionManager.GetFocus() : Double.NaN;
                RaisePropertyChanged("FocusDistance");
            }
        }

        /// <summary>
        /// NaN means no focus distance is known; the setter and FacadeVideoCapture both test for
        /// it.
        /// </summary>
        private double _focusDistance = Double.NaN;

        public double FocusDistance
        {
            get { return _focusDistance; }
            set
            {
                Set(ref _focusDistance, value);
                // A distance is sent to the camera only in manual mode and only for a real number.
                // NaN assignments just clear the value.
                if (!IsFocusModeAuto && !Double.IsNaN(_focusDistance))
                {
                    ChangeFocus();
                }
            }
        }

        private int _focusStep = 0;

        public int FocusStep
        {
            get { return _focusStep; }
            set { Set(ref _focusStep, value); }
        }

        /// <summary>
        /// Guard for ChangeFocusStep: while a step change is running, further step presses return
        /// at once and are dropped.
        /// </summary>
        private bool _isFocusChanging = false;

        /// <summary>
        /// Stored in RegVision rather than a field, so every get reads the container again.
        /// </summary>
        public bool IsCentering
        {
            get
            {
                return ProjectManager.GetContainer<RegVision>().IsCenteringReticle;
            }
            set
            {
                RegVision reg = ProjectManager.GetContainer<RegVision>();
                reg.IsCenteringReticle = value;
                ProjectManager.SetContainer(reg, false);
                RaisePropertyChanged("IsCentering");
            }
        }

        public SyncCommand<WhiteBalanceType> ChangeWhiteBalanceCommand { get; }

        public SyncCommand DownFocusCommand { get; }

        public SyncCommand UpFocusCommand { get; }

        public SyncCommand Down3FocusCommand { get; }

        public SyncCommand Up3FocusCommand { get; }

        public VisionOptionsViewModel() : base(PopupType.VisionOptions)
        {
            // DownFocusCommand raises the step and UpFocusCommand lowers it; the 3 variants move
            // three steps at a time.
            ChangeWhiteBalanceCommand = new SyncCommand<WhiteBalanceType>(ChangeWhiteBalance);
            DownFocusCommand = new SyncCommand(AddFocusStep);
            UpFocusCommand = new SyncCommand(SubFocusStep);
            Down3FocusCommand = new SyncCommand(Add3FocusStep);
            Up3FocusCommand = new SyncCommand(Sub3FocusStep);
            UseOk = false;
            // Dispose removes both subscriptions made here.
            SubscribeSensorEvent(SensorEventType.VideoCapture, SensorEventType.VideoStatus);
            SubscribeResponse();
        }

        public override void Dispose()
        {
            UnsubscribeSensorEvent();
            UnsubscribeResponse();
        }

        /// <summary>
        /// Image settings are copied into fields directly and then announced, so the setters do not
        /// send them back to the camera. The focus reads run in Task.Run off the calling thread,
        /// and FocusStep goes through its setter.
        /// </summary>
        public override async void OnShown()
        {
            _currentBrightness = VisionManager.CurrentBrightness;
            RaisePropertyChanged("CurrentBrightness");
            _currentSharpness = VisionManager.CurrentSharpness;
            RaisePropertyChanged("CurrentSharpness");
            RegVision reg = ProjectManager.GetContainer<RegVision>();
            _quality = reg.Quality;
            RaisePropertyChanged("Quality");
            RaisePropertyChanged("IsAutoWhiteBalance");
            RaisePropertyChanged("IsDaylight");
            RaisePropertyChanged("IsCloudy");
            RaisePropertyChanged("IsLightBulb");
            RaisePropertyChanged("IsCentering");
            await Task.Run(() =>
            {
                _isFocusModeAuto = VisionManager.CurrentFocusMode == Brimeto.Ssi.Interfaces.Vision.Focus.FocusMode.AUTOFOCUS ? true : false;
                RaisePropertyChanged("IsFocusModeAuto");
                _focusDistance = VisionManager.GetFocus();
                RaisePropertyChanged("FocusDistance");
                FocusStep = VisionManager.GetFocusStep();
            });
        }

        protected override void FacadeVideoCapture(Brimeto.Ssi.Interfaces.Vision.Image.IImageCapture e)
        {
            RaisePropertyChanged("IsEnableFocusMode");
            // With focus available and in manual mode, the distance and step are fetched only
            // while the distance is still NaN, which is usually the first frame after switching.
            // In any other case the distance is set to NaN on every frame, and the setter's check
            // keeps that from reaching the camera.
            if (IsEnableFocusMode && !IsFocusModeAuto)
            {
                if (Double.IsNaN(FocusDistance))
                {
                    FocusDistance = VisionManager.GetFocus();
                    FocusStep = VisionManager.GetFocusStep();
                }
            }
            else
            {
                FocusDistance = Double.NaN;
            }
        }

        protected override void FacadeVideoStatus(VideoStatus e)
        {
            // The white-balance flags are computed from VisionManager, so a status change only
            // needs them re-announced.
            UpdateButtonState();
        }

        private void ChangeBrightness()
        {
            VisionManager.ChangeBrightness(CurrentBrightness);
        }

        private void ChangeSharpness()
        {
            VisionManager.ChangeSharpness(CurrentSharpness);
        }

        private void ChangeWhiteBalance(WhiteBalanceType wb)
        {
            VisionManager.ChangeWhiteBalance(wb);
        }

        /// <summary>
        /// The distance is sent, then the method polls every millisecond until SensorManager's
        /// queue drains. It then reads back the distance the camera actually took, plus the
        /// matching step. The field is written directly so the read-back does not trigger another
        /// SetFocus.
        /// </summary>
        private async void ChangeFocus()
        {
            VisionManager.SetFocus(_focusDistance);
            while (!SensorManager.IsQueueEmpty)
            {
                await Task.Delay(1);
            }
            _focusDistance = VisionManager.GetFocus();
            RaisePropertyChanged("FocusDistance");
            FocusStep = VisionManager.GetFocusStep();
        }

        /// <summary>
        /// Each of these four helpers offsets the current step and leaves clamping and sending to
        /// ChangeFocusStep.
        /// </summary>
        private void AddFocusStep()
        {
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

        /// <summary>
        /// The target is clamped to 0..380: from step 379, +3 gives 382, which becomes 380; from
        /// step 1, -3 gives -2, which becomes 0. Inside the task, IsFocusModeAuto is set to false
        /// first. That switches the camera to manual before the step is sent. _isFocusChanging is
        /// cleared only at the end of the task body.
        /// </summary>
        private async void ChangeFocusStep(int step)
        {
            if (_isFocusChanging) return;
            _isFocusChanging = true;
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
                IsFocusModeAuto = false;
                VisionManager.SetFocusStep(step);
                while (!SensorManager.IsQueueEmpty)
                {
                    await Task.Delay(1);
                }
                FocusStep = VisionManager.GetFocusStep();
                _focusDistance = VisionManager.GetFocus();
                RaisePropertyChanged("FocusDistance");
                _isFocusChanging = false;
            });
        }

        private void UpdateButtonState()
        {
            // These four flags are read straight from VisionManager.CurrentWhiteBalance, so
            // raising them is enough to refresh the buttons.
            RaisePropertyChanged("IsAutoWhiteBalance");
            RaisePropertyChanged("IsDaylight");
            RaisePropertyChanged("IsCloudy");
            RaisePropertyChanged("IsLightBulb");
        }

        private void SaveCrosshairState(RegVision reg)
        {
            // All nine flags are raised because choosing one option turns its two siblings in the
            // same group false.
            ProjectManager.SetContainer(reg, false);

            RaisePropertyChanged("CrosshairWeightThin");
            RaisePropertyChanged("CrosshairWeightNormal");
            RaisePropertyChanged("CrosshairWeightBold");

            RaisePropertyChanged("CrosshairLengthShort");
            RaisePropertyChanged("CrosshairLengthNormal");
            RaisePropertyChanged("CrosshairLengthLong");

            RaisePropertyChanged("CrosshairSizeSmall");
            RaisePropertyChanged("CrosshairSizeNormal");
            RaisePropertyChanged("CrosshairSizeLarge");
        }

        protected override void Response(RequestType req, object parameter)
        {
            // The parameter is cast to the type each request carries. For ChangeFocusStep it is a
            // delta added to the current step, not an absolute step. Other request types are
            // ignored.
            switch (req)
            {
                case RequestType.ChangeBrightness:
                    CurrentBrightness = (int)parameter;
                    break;
                case RequestType.ChangeSharpness:
                    CurrentSharpness = (int)parameter;
                    break;
                case RequestType.ChangeAutoFocus:
                    IsFocusModeAuto = (bool)parameter;
                    break;
                case RequestType.ChangeFocus:
                    FocusDistance = (double)parameter;
                    break;
                case RequestType.ChangeFocusStep:
                    ChangeFocusStep(FocusStep + (int)parameter);
                    break;
            }
        }
    }
}
