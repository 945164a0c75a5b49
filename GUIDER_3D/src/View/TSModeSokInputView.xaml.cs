/*
 * WPF view code-behind that adds nothing to BaseView except building the controls declared in
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// TSModeSokInputView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeSokInputView : BaseView
    {
        public TSModeSokInputView()
        {
            // Builds the XAML tree, so it must run before any named control is touched.
            InitializeComponent();
        }
    }

}
