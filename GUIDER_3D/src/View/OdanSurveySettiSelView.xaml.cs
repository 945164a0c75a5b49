/*
 * Code-behind for the observation point settings selection screen; its constructor only builds the
 * controls declared in its XAML.
 */
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// 観測点設定_選択画面に対応するコードビハインドです。
    /// </summary>
    public partial class OdanSurveySettiSelView : BaseView
    {
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public OdanSurveySettiSelView() : base()
        {
            InitializeComponent();
        }
    }
}
