/*
 * Code-behind for a BaseView window whose layout and behavior come entirely from its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// CoordCollectOverallSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class CoordCollectOverallSettingView : BaseView
    {
        public CoordCollectOverallSettingView()
        {
            InitializeComponent();
        }
    }
}
