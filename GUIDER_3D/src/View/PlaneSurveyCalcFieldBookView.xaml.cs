namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyCalcFieldBookView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyCalcFieldBookView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveyCalcFieldBookView()
        {
            InitializeComponent();
        }
    }
}
