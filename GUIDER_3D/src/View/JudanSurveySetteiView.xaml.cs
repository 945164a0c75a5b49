/*
 * Code-behind for the observation point settings screen, whose constructor only builds the
 * controls declared in markup.
 */
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// 観測点設定画面に対応するコードビハインドです。
    /// </summary>
    public partial class JudanSurveySetteiView : BaseView
    {
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public JudanSurveySetteiView()
        {
            InitializeComponent();
        }
    }
}
