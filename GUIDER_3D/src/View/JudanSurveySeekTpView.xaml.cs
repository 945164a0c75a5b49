/*
 * Code-behind whose constructor does nothing beyond building this screen's layout from XAML.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// JudanSurveySeekTpView.xaml の相互作用ロジック
    /// </summary>
    public partial class JudanSurveySeekTpView : BaseView
    {
        public JudanSurveySeekTpView()
        {
            InitializeComponent();
        }
    }
}
