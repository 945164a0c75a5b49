/*
 * BaseView subclass code-behind; the constructor loads the settings layout defined in XAML.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveySettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveySettingView : BaseView
    {
        public PlaneSurveySettingView()
        {
            InitializeComponent();
        }
    }
}
