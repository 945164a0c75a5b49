/*
 * Code-behind for a BaseView-derived WPF view that only constructs its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// TSModeTaihenMenuView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeTaihenMenuView : BaseView
    {
        public TSModeTaihenMenuView()
        {
            // Builds the markup tree before any named control can be used.
            InitializeComponent();
        }
    }
}
