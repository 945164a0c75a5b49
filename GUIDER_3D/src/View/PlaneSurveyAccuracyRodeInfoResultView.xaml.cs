namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyAccuracyRodeInfoResultView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyAccuracyRodeInfoResultView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveyAccuracyRodeInfoResultView()
        {
            InitializeComponent();
        }
    }
}
