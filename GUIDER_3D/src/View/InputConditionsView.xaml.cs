/*
 * Code-behind for the input conditions screen; its constructor only builds the XAML-defined
 * content and sets no DataContext here.
 */
using System.Windows;
using System.Windows.Controls;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// 入力条件
    /// </summary>
    public partial class InputConditionsView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputConditionsView()
        {
            InitializeComponent();
        }
    }
}
