/*
 * Code-behind for a BaseView that only loads its XAML-defined layout.
 */
using System.Windows;

namespace ProjectSally.View
{
    /// <summary>
    /// MainMenuView.xaml の相互作用ロジック
    /// </summary>
    public partial class MainMenuView : BaseView
    {
        public MainMenuView()
        {
            InitializeComponent();
        }
    }
}
