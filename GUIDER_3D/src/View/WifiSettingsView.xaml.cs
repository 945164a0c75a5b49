/*
 * Code-behind for the Wi-Fi settings screen, whose constructor does nothing beyond loading the
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Brimeto.Ssi.DriverManagement.Windows;
using ProjectSally.Model;

namespace ProjectSally.View
{
    public partial class WifiSettingsView : BaseView
    {

        public WifiSettingsView()
        {
            InitializeComponent();
        }

    }
}
