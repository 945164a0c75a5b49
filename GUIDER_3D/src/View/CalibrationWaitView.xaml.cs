/*
 * Code-behind for the calibration waiting screen, which only loads its XAML.
 */
using ProjectSally.Model;
using System.Windows;
using System.Windows.Controls;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    public partial class CalibrationWaitView : BaseView
    {
        public CalibrationWaitView()
        {
            InitializeComponent();
        }
    }
}
