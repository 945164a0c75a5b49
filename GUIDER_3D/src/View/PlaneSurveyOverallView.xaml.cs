namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyOverallView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyOverallView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveyOverallView()
        {
            InitializeComponent();
        }
    }
}
