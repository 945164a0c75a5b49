/*
 * Holds the six calibration user controls and shows one at a time. SetVisibility makes the control
 * matching the given type Visible and the rest Hidden, and OnShown starts on the menu. All six
 * view properties must be assigned before SetVisibility runs, because it sets every one of them.
 */
using System.Windows;
using System.Windows.Controls;
using ProjectSally.Model;
 
namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 調整画面のVM 画面切替を含む調整の親VM含む
    /// </summary>
    class CalibrationViewModel : BaseViewModel
    {
        public UserControl MenuView { get; set; }  
        public UserControl AutoCameraView { get; set; }
        public UserControl AutoFocusView { get; set; }
        public UserControl AutoLockView { get; set; }
        public UserControl TiltView { get; set; }
        public UserControl PlummetCameraView { get; set; }

        public CalibrationViewModel()
        {
            
        }

        public void OnShown()
        {
            SetVisibility(CalibrationViewType.Menu);
        }

        public void OnHide()
        {
        }

        /// <summary>
        /// Each control is checked against the type. For example, AutoFocus makes AutoFocusView
        /// Visible and the other five Hidden; a type not matching any of the six hides them all.
        /// Hidden controls keep their layout space in WPF, unlike Collapsed ones.
        /// </summary>
        public void SetVisibility(CalibrationViewType type)
        {
            MenuView.Visibility =
                (type == CalibrationViewType.Menu) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            AutoCameraView.Visibility =
                (type == CalibrationViewType.AutoCamera) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            AutoFocusView.Visibility =
                (type == CalibrationViewType.AutoFocus) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            AutoLockView.Visibility =
                (type == CalibrationViewType.AutoLock) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            TiltView.Visibility =
                (type == CalibrationViewType.Tilt) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            PlummetCameraView.Visibility =
               (type == CalibrationViewType.Plummet) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
        }
    }
}
