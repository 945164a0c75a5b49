/*
 * Code-behind for the cross-section survey input screen; the constructor only builds the controls
 * its XAML declares.
 */
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// 断面測量[入力画面]に対応するコードビハインドです。
    /// </summary>
    public partial class JudanSurveySelectView : BaseView
    {
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public JudanSurveySelectView()
        {
            InitializeComponent();
        }
    }
}
