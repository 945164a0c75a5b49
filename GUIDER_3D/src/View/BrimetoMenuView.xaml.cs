using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// BrimetoMenuView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class BrimetoMenuView : BaseView
    {
        /// <summary>
        /// Code-behind only loads the XAML; instrument menu actions are bound in XAML.
        /// </summary>
        public BrimetoMenuView()
        {
            InitializeComponent();
        }
    }
}
