/*
 * Calibration page for vertical correction using the plummet camera. OnShown stops video, marks
 * vision as progressing, sets App.PlummetCalib and restarts video from the Huge camera
 * information. Start records whether the tilt compensator was on and turns it off for the
 * calibration-wait popup. Afterwards it restores the compensator and clears App.PlummetCalib. End
 * returns to the menu, resets zoom to 1 and does the same restore and clear.
 */
namespace ProjectSally.ViewModel
{
    using System;
    using System.Collections.Generic;
    using ProjectSally.Controls;
    using ProjectSally.Model;
    using ProjectSally.Ssi;
    using Brimeto.Ssi.Interfaces.Vision.Camera;

    // 鉛直訂正（プラマーカメラ）
    public class PlummetCameraAdjustViewModel : CalibrationBaseViewModel
    {
        public List<string> _cameraTypes;
        int _selectedCameraIndex = default;
        /// <summary>
        /// Compensator state captured at Start, so that End and Start re-enable it only if it was
        /// on beforehand.
        /// </summary>
        bool _IsEnableCompensator;
        #region bindings
        public List<string> CameraTypes

        {
            get { return _cameraTypes; }
            set { Set(ref _cameraTypes, value); }
        }
        public int SelectedCameraIndex
        {
            get { return _selectedCameraIndex; }
            set { Set(ref _selectedCameraIndex, value); }
        }
        #endregion

        public PlummetCameraAdjustViewModel()
        {
            CameraTypes = new List<string> { Properties.Resources.PlummetCamera };
        }
        public override void End()
        {
            _model.MainView.ChangeView(CalibrationViewType.Menu);

            Visibility.ProgressingVision = true;
            bool vision_flag = VisionManager.ChangeZoom(1);
            if (vision_flag)
            {
                Request<VisionToolsViewModel>(RequestType.ZoomChange, 1);
            }

            // Re-enables only when it was on before calibration and is currently off, so a second
            // restore does nothing.
            if ( _IsEnableCompensator && !TiltManager.IsEnabledCompensator )
            {
                TiltManager.EnableCompensator();
            }
            App.PlummetCalib = false;

        }
        public override void OnShown()
        {
            VisionManager.StopVideo();
            TargetsManager.SetPrismTarget(false);
            Visibility.ProgressingVision = true;
            App.PlummetCalib = true;
            VisionManager.StartVideo(CameraInformation.Huge, 1);
        }

        public override async void Start()
        {
            _IsEnableCompensator = TiltManager.IsEnabledCompensator;
            if (TiltManager.IsEnabledCompensator)
            {
                TiltManager.DisableCompensator();
            }
            var ret = await Popup.ShowAsync<bool>(PopupType.CalibrationWait);
            if (ret)
            {
                _model.MainView.ChangeView(CalibrationViewType.Menu);
                Visibility.ProgressingVision = true;
                bool vision_flag = VisionManager.ChangeZoom(1);
                if (vision_flag)
                {
                    Request<VisionToolsViewModel>(RequestType.ZoomChange, 1);
                }
            }
            // Runs whether the popup returned true or false, so the compensator is restored and
            // the flag cleared either way.
            if (_IsEnableCompensator && !TiltManager.IsEnabledCompensator)
            {
                TiltManager.EnableCompensator();
            }
            App.PlummetCalib = false;
        }

    }
}
