/*
 * Code-behind for the plummet camera adjustment panel, which tells its view model through OnShown
 * or OnHide whenever its visibility changes.
 */
using ProjectSally.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    public partial class PlummetCameraAdjustView : UserControl
    {
        PlummetCameraAdjustViewModel _vm;

        public PlummetCameraAdjustView()
        {
            InitializeComponent();
            // Read after InitializeComponent so the XAML-set DataContext is present.
            _vm = this.DataContext as PlummetCameraAdjustViewModel;
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible) _vm.OnShown();
            else _vm.OnHide();
        }

    }
}
