using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// VersionInfoView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class VersionInfoView : BaseView
    {
        /// <summary>
        /// Code-behind only loads the XAML; version details are supplied through bindings.
        /// </summary>
        public VersionInfoView()
        {
            InitializeComponent();
        }
    }
}
