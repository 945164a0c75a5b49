namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyCalcFieldBookResultView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyCalcFieldBookResultView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveyCalcFieldBookResultView()
        {
            InitializeComponent();
        }
    }
}
