/*
 * Code-behind for the Wi-Fi password settings screen, which only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    public partial class WifiPassSettingsView : BaseView
    {
        public WifiPassSettingsView()
        {
            InitializeComponent();
        }

    }
}
