/*
 * Code-behind for the observation point settings selection screen; the constructor does nothing
 * beyond loading the controls from its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// 観測点設定_選択画面に対応するコードビハインドです。
    /// </summary>
    public partial class JudanSurveySettiSelView : BaseView
    {
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public JudanSurveySettiSelView()
        {
            InitializeComponent();
        }
    }
}
