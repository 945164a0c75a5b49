namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyRodeInfoInputView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyRodeInfoInputView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveyRodeInfoInputView()
        {
            InitializeComponent();
        }
    }
}
