/*
 * Code-behind for a BaseView-derived WPF view; the constructor only loads the XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// TSModeSokKousaView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeSokKousaView : BaseView
    {
        public TSModeSokKousaView()
        {
            // Controls declared in the XAML exist only after this call.
            InitializeComponent();
        }
    }
}
