using System.Windows;
using System.Windows.Controls;
using BL;

namespace ProjectSally.View
{
    public partial class WifiPassSettingsView : BaseView
    {
        /// <summary>
        /// Only builds the XAML.
        /// </summary>
        public WifiPassSettingsView()
        {
            InitializeComponent();
        }

    }
}
