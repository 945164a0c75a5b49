/*
 * Calibration menu screen. Each menu command records the chosen calibration type in the shared
 * model and asks the main view to switch to that screen. IsConnected follows connection-state
 * events so the view can bind to it. End hides the whole calibration area, and Start has nothing
 * to do because the menu runs no calibration of its own.
 */
using ProjectSally.Model;
using ProjectSally.Ssi;
using Brimeto.Ssi.Connection;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 調整メニューVM
    /// </summary>
    public class CalibrationMenuViewModel : CalibrationBaseViewModel
    {
        public SyncCommand AutoCameraCommand { get; }
        public SyncCommand AutoFocusCommand { get; }
        public SyncCommand AutoLockCommand { get; }
        public SyncCommand TiltCommand { get; set; }
        public SyncCommand PlummetCommand { get; set; }
        private bool _isConnected;
        public bool IsConnected
        {
            get { return _isConnected; }
            set { this.Set(ref _isConnected, value); }
        }

        public CalibrationMenuViewModel()
        {
            AutoCameraCommand = new SyncCommand(AutoCamera);
            AutoFocusCommand = new SyncCommand(AutoFocus);
            AutoLockCommand = new SyncCommand(AutoLock);
            TiltCommand = new SyncCommand(Tilt);
            PlummetCommand = new SyncCommand(Plummet);
            // Creating the menu resets the shared model's current type to Menu.
            _model.CurrentType = CalibrationViewType.Menu;
        }

        protected override void FacadeConnectionState(ConnectionState e)
        {
            // Any state other than Connected gives false.
            IsConnected = e == ConnectionState.Connected;
        }

        private void AutoCamera()
        {           
            // Each handler sets the model's type and then changes to the matching view, keeping
            // the two in step.
            _model.CurrentType = CalibrationViewType.AutoCamera;
            _model.MainView.ChangeView(CalibrationViewType.AutoCamera);
        }

        private void AutoFocus()
        {
            _model.CurrentType = CalibrationViewType.AutoFocus;
            _model.MainView.ChangeView(CalibrationViewType.AutoFocus);
        }

        private void AutoLock()
        {
            _model.CurrentType = CalibrationViewType.AutoLock;
            _model.MainView.ChangeView(CalibrationViewType.AutoLock);
        }

        private void Tilt()
        {
            _model.CurrentType = CalibrationViewType.Tilt;
            _model.MainView.ChangeView(CalibrationViewType.Tilt);
        }

        private void Plummet()
        { 
            _model.CurrentType = CalibrationViewType.Plummet; 
            _model.MainView.ChangeView(CalibrationViewType.Plummet);
        }

        public override void End()
        {
            // Hides the whole calibration area rather than switching to another calibration view.
            Visibility.CalibrationVisible = false;
        }
        
        /// <summary>
        /// Intentionally empty; the menu has no start action.
        /// </summary>
        public override void Start()
        {
        }
    }
}
