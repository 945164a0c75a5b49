/*
 * Code-behind for a WPF view derived from BaseView; its only job is loading its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// TSModeShindashiMenuView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeShindashiMenuView : BaseView
    {
        public TSModeShindashiMenuView()
        {
            // Named XAML elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
