namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyFCodeListView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyFCodeListView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveyFCodeListView()
        {
            InitializeComponent();
        }
    }
}
