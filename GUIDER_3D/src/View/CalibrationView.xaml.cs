/*
 * Hosts the calibration screens. The constructor hands each named child panel to the view model,
 * registers this view on the shared calibration model and opens on the menu panel. ChangeView
 * later switches panels through the view model.
 */
using ProjectSally.Model;
using ProjectSally.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    public partial class CalibrationView : BaseView
    {
        CalibrationViewModel _vm;

        public CalibrationView()
        {
            InitializeComponent();
            _vm = this.DataContext as CalibrationViewModel;
            // The named panels exist only after InitializeComponent, so this wiring must follow
            // it.
            _vm.MenuView = menuView;
            _vm.AutoCameraView = autoCameraView;
            _vm.AutoFocusView = autoFocusView;
            _vm.AutoLockView = autoLockView;
            _vm.TiltView = tiltView;
            _vm.PlummetCameraView = plummetCameraView;

            // Storing this view on the model instance lets code that holds only the model reach
            // the calibration screen.
            CalibrationModel.Instance().MainView = this;
            _vm.SetVisibility(CalibrationViewType.Menu);
        }

        private void BaseView_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible) _vm.OnShown();
            else _vm.OnHide();
        }

        public void ChangeView(CalibrationViewType type)
        {
            _vm.SetVisibility(type);
        }

    }
}
