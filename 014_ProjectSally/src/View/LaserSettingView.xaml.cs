using System.Windows;
using System.Windows.Controls;
using ProjectSally.Resource;
using Message;
using ProjectSally.Popup;
using ProjectSally.Model;
using ProjectSally.Mate;
using ProjectSally.Mate.Model;

namespace ProjectSally.View
{
    public partial class LaserSettingView : BaseView
    {
        /// <summary>
        /// Laser settings screen; the constructor only builds its XAML.
        /// </summary>
        public LaserSettingView()
        {
            InitializeComponent();
        }
    }
}
