/*
 * Code-behind for an observation screen whose constructor only builds the controls declared in its
 * XAML markup.
 */
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// 観測画面に対応するコードビハインドです。
    /// </summary>
    public partial class OdanSurveyHyokoView : BaseView
    {
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public OdanSurveyHyokoView()
        {
            InitializeComponent();
        }
    }
}
