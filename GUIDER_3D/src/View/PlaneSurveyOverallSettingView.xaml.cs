namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyOverallSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyOverallSettingView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveyOverallSettingView()
        {
            InitializeComponent();
        }
    }
}
