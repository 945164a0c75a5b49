namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyEndConditionSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyEndConditionSettingView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveyEndConditionSettingView()
        {
            InitializeComponent();
        }
    }
}
