/*
 * Code-behind for the observation point settings input screen; the constructor does nothing beyond
 * loading the controls from its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// 観測点設定_入力画面に対応するコードビハインドです。
    /// </summary>
    public partial class JudanSurveySettiInpView : BaseView
    {
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public JudanSurveySettiInpView()
        {
            InitializeComponent();
        }
    }
}
