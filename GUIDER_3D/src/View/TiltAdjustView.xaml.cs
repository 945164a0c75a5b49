/*
 * Code-behind for the tilt adjustment panel, which relays visibility changes to its view model as
 * OnShown or OnHide calls.
 */
using ProjectSally.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    public partial class TiltAdjustView : UserControl
    {
        TiltAdjustViewModel _vm;

        public TiltAdjustView()
        {
            InitializeComponent();
            // Read after InitializeComponent so a XAML-assigned DataContext exists.
            _vm = this.DataContext as TiltAdjustViewModel;
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible) _vm.OnShown();
            else _vm.OnHide();
        }
    }
}
