/*
 * Code-behind for a BaseView that only loads its XAML-defined content and holds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// KyokaiSearchView.xaml の相互作用ロジック
    /// </summary>
    public partial class KyokaiSearchView : BaseView
    {
        public KyokaiSearchView()
        {
            InitializeComponent();
        }
    }
}
