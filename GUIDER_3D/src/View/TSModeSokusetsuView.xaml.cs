/*
 * Code-behind for a BaseView subclass whose constructor just builds the controls from its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// TSModeSokusetsuView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeSokusetsuView : BaseView
    {
        public TSModeSokusetsuView()
        {
            // Must precede any access to controls declared in the markup.
            InitializeComponent();
        }
    }
}
