using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// AngleSettView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class AngleSettView : BaseView
    {
        /// <summary>
        /// Code-behind only loads the XAML; angle settings are handled through bindings, not here.
        /// </summary>
        public AngleSettView()
        {
            InitializeComponent();
        }
    }
}
