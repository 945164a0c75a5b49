/*
 * Code-behind for a BaseView screen that only builds its XAML layout when constructed.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// JudanSurveySeekTpLenView.xaml の相互作用ロジック
    /// </summary>
    public partial class JudanSurveySeekTpLenView : BaseView
    {
        public JudanSurveySeekTpLenView()
        {
            InitializeComponent();
        }
    }
}
