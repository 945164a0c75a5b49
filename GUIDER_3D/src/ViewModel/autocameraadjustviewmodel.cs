/*
 * Calibration page for automatic camera adjustment. On showing it normalizes the scope, sets the
 * prism target to working mode and switches to zoom 5. Start waits for the calibration-wait popup
 * and returns to the menu if it yields true. End returns to the menu and goes back to zoom 1.
 */
namespace ProjectSally.ViewModel
{
    using System;
    using System.Collections.Generic;
    using ProjectSally.Model;
    using ProjectSally.Ssi;
    using Brimeto.Ssi.Interfaces.TotalStation.Targets;


    //自動光軸調整
    public class AutoCameraAdjustViewModel: CalibrationBaseViewModel
    {
        // リスト
        public List<string> _cameraTypes;
        /// <summary>
        /// Zero by default, which selects the only camera type listed.
        /// </summary>
        int _selectedCameraIndex = default;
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

        public AutoCameraAdjustViewModel()
        {
            // Only one entry is offered, so the only valid selection index is 0.
            CameraTypes = new List<string> { Properties.Resources.CameraTypeTele };
        }

        public override void End()
        {
            _model.MainView.ChangeView(CalibrationViewType.Menu);
            // VisionToolsViewModel is told of the zoom change only when ChangeZoom returns true.
            bool vision_flag = VisionManager.ChangeZoom(1);
            if (vision_flag)
            {
                Request<VisionToolsViewModel>(RequestType.ZoomChange, 1);
            }
        }
        public override void OnShown()
        {
            NormalizeScope();
            TargetsManager.SetPrismTarget(WorkingMode.Working);
            bool vision_flag = VisionManager.ChangeZoom(5);
            if (vision_flag)
            {
                Request<VisionToolsViewModel>(RequestType.ZoomChange, 5);
            }
        }

        public override async void Start()
        {
            var ret = await Popup.ShowAsync<bool>(PopupType.CalibrationWait);
            if (ret)
            {
                _model.MainView.ChangeView(CalibrationViewType.Menu);
            }
        }
    }
}
