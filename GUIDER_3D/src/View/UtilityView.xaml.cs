/*
 * Code-behind for a BaseView that only loads its XAML layout; no extra logic is defined here.
 */
using System.Windows;
using ProjectSally.Controls;
using ProjectSally.Properties;

namespace ProjectSally.View
{
    /// <summary>
    /// UtilityView.xaml の相互作用ロジック
    /// </summary>
    public partial class UtilityView : BaseView
    {
        public UtilityView()
        {
            InitializeComponent();
        }
    }
}
