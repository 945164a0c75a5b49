/*
 * Code-behind for the laser settings screen, which only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using ProjectSally.Model;

namespace ProjectSally.View
{
    public partial class LaserSettingView : BaseView
    {
        public LaserSettingView()
        {
            InitializeComponent();
        }
    }
}
