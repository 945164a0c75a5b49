using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// SearchSettView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SearchSettView : BaseView
    {
        /// <summary>
        /// Code-behind only loads the XAML; search settings are handled through bindings, not in
        /// this class.
        /// </summary>
        public SearchSettView()
        {
            InitializeComponent();
        }
    }
}
