namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyPrismSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyPrismSettingView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveyPrismSettingView()
        {
            InitializeComponent();
        }
    }
}
