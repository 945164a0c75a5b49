using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// NonPrismSettView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class NonPrismSettView : BaseView
    {
        /// <summary>
        /// Code-behind only loads the XAML; non-prism settings are handled through bindings, not in
        /// this class.
        /// </summary>
        public NonPrismSettView()
        {
            InitializeComponent();
        }
    }
}
