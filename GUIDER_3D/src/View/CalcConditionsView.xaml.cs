/*
 * Code-behind for the calculation conditions screen; its constructor only builds the XAML-defined
 * content and sets no DataContext here.
 */
using System.Windows;
using System.Windows.Controls;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// 計算条件
    /// </summary>
    public partial class CalcConditionsView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcConditionsView()
        {
            InitializeComponent();
        }
    }
}
