/*
 * Code-behind for the round-trip observation direction screen; its constructor only builds the
 * controls declared in its XAML.
 */
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// 往復観測の観測方向を選択する画面に対応するコードビハインドです。
    /// </summary>
    public partial class JudanSurveyOufukuView : BaseView
    {
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public JudanSurveyOufukuView()
        {
            InitializeComponent();
        }
    }
}
