namespace ProjectSally.View
{
    /// <summary>
    /// PointSurveyBottomNotchView.xaml の相互作用ロジック
    /// </summary>
    public partial class PointSurveyBottomNotchView : BaseView
    {
        /// <summary>
        /// Builds the controls declared in PointSurveyBottomNotchView.xaml; this class adds no logic.
        /// </summary>
        public PointSurveyBottomNotchView()
        {
            InitializeComponent();
        }
    }
}
