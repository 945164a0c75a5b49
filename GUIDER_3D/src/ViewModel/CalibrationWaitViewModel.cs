/*
 * Shows a wait popup while a calibration runs, with captions chosen by the calibration type held
 * in the shared CalibrationModel instance. OnShown sets the three captions, creates a Calibration
 * of that type, subscribes to its Completed and Cancelled events and starts it. Completion sets
 * the popup result to true and hides it; cancellation sets it to false and hides it. The cancel
 * command only asks the calibration to cancel, so the popup closes through the Cancelled event.
 */
using ProjectSally.Model;
using ProjectSally.Properties;

namespace ProjectSally.ViewModel
{
    class CalibrationWaitViewModel : BasePopupViewModel
    {
        /// <summary>
        /// Shared model instance; its CurrentType is read on each showing to pick both the captions
        /// and the calibration type.
        /// </summary>
        private CalibrationModel _model = CalibrationModel.Instance();
        private Calibration _calib;

        #region Property

        public SyncCommand CancelCommand { get; }

        private string _caption1;
        public string Caption1
        {
            get { return _caption1; }
            set { Set(ref _caption1, value); }
        }

        private string _caption2;
        public string Caption2
        {
            get { return _caption2; }
            set { Set(ref _caption2, value); }
        }

        private string _caption3;
        public string Caption3
        {
            get { return _caption3; }
            set { Set(ref _caption3, value); }
        }

        #endregion


        public CalibrationWaitViewModel() : base(PopupType.CalibrationWait)
        {
            CancelCommand = new SyncCommand(Cancel);
            UseOk = false;
            // OK is hidden and IsCancelable is false, so the popup closes only through the
            // calibration's Completed or Cancelled event.
            IsCancelable = false;
        }

        public override void OnShown()
        {
            // A type not listed here leaves the captions from the previous showing in place but
            // still starts a calibration of that type.
            switch (_model.CurrentType)
            {
                case CalibrationViewType.AutoCamera:
                    Caption1 = Resources.AlertVideoCorrecting;
                    Caption2 = Resources.AlertWaitFewMinutes;
                    Caption3 = Resources.AlertDontTouchInstrument;
                    break;

                case CalibrationViewType.AutoFocus:
                    Caption1 = Resources.AlertAutoFocusCalibrating;
                    Caption2 = Resources.AlertWaitOneMinutes;
                    Caption3 = Resources.AlertDontTouchInstrument;
                    break;

                case CalibrationViewType.AutoLock:
                    Caption1 = Resources.AlertAutoLockCalibrating;
                    Caption2 = Resources.AlertWaitOneMinutes;
                    Caption3 = Resources.AlertDontTouchInstrument;
                    break;

                case CalibrationViewType.Tilt:
                    Caption1 = Resources.AlertTiltCalibrating;
                    Caption2 = Resources.AlertWaitOneMinutes;
                    Caption3 = Resources.AlertDontTouchInstrument;
                    break;

                case CalibrationViewType.Plummet:
                    Caption1 = Resources.AlertPlummetCameraCalibrating;
                    Caption2 = Resources.AlertWaitOneMinutes;
                    Caption3 = Resources.AlertDontTouchInstrument;
                    break;
            }

            _calib = new Calibration();
            _calib.SetCalibrationType(_model.CurrentType);
            // Handlers are attached before StartCalibration, so an event raised from within that
            // call still reaches them.
            _calib.Completed += _calib_Completed;
            _calib.Cancelled += _calib_Cancelled;
            _calib.StartCalibration();
        }

        private void _calib_Completed(object sender, System.EventArgs e)
        {
            Popup.SetPopupResult(true);
            Popup.Hide();
        }

        private void _calib_Cancelled(object sender, System.EventArgs e)
        {
            Popup.SetPopupResult(false);
            Popup.Hide();
        }

        /// <summary>
        /// Uses the Calibration created in OnShown, so the command must not run before the popup
        /// has been shown.
        /// </summary>
        private void Cancel()
        {
            _calib.CancelCalibration();
        }
    }
}
