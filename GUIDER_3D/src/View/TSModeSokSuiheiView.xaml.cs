/*
 * WPF view code-behind with no logic of its own beyond constructing its XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// TSModeSokSuiheiView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeSokSuiheiView : BaseView
    {
        public TSModeSokSuiheiView()
        {
            // Loads the markup; named elements are unusable before this returns.
            InitializeComponent();
        }
    }
}
