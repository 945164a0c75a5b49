using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// AutoTrackingSettView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class AutoTrackingSettView : BaseView
    {
        /// <summary>
        /// Code-behind only loads the XAML; auto-tracking settings are handled through bindings,
        /// not here.
        /// </summary>
        public AutoTrackingSettView()
        {
            InitializeComponent();
        }
    }
}
