/*
 * Code-behind for a BaseView that loads its XAML layout and, on the TGuiderCad click, calls
 * App.SwitchToGuider.
 */
using System.Windows;

namespace ProjectSally.View
{
    /// <summary>
    /// InstrumentStatusView.xaml の相互作用ロジック
    /// </summary>
    public partial class InstrumentStatusView : BaseView
    {
        public InstrumentStatusView()
        {
            InitializeComponent();
        }
        private void OnClickTGuiderCad(object sender, RoutedEventArgs e)
        {
            App.SwitchToGuider();
        }
    }
}
