namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyAutoView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyAutoView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveyAutoView()
        {
            InitializeComponent();
        }
    }
}
