using ProjectSally.Model;
using System.Windows;
using System.Windows.Controls;
using BL;
using Achievement;
using ProjectSally.ViewModel;
using Message;
using ProjectSally.EasyMesureManageMents;
using ProjectSally.ReadFile;
using ProjectSally.Util;

namespace ProjectSally.View
{
    public partial class CalibrationWaitView : BaseView
    {
        /// <summary>
        /// Wait screen shown during calibration; it only builds its XAML.
        /// </summary>
        public CalibrationWaitView()
        {
            InitializeComponent();
        }
    }
}
