/*
 * WPF view code-behind holding no logic beyond building the layout described in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// TSModeTaihenRenzokuView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeTaihenRenzokuView : BaseView
    {
        public TSModeTaihenRenzokuView()
        {
            // Named XAML elements become usable only after this call.
            InitializeComponent();
        }
    }
}
