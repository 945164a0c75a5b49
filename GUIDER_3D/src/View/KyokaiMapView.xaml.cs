/*
 * Code-behind for a BaseView that only loads its XAML-defined content and holds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// KyokaiMapView.xaml の相互作用ロジック
    /// </summary>
    public partial class KyokaiMapView : BaseView
    {
        public KyokaiMapView()
        {
            InitializeComponent();
        }
    }
}
