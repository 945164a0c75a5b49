/*
 * Code-behind for a BaseView view; the constructor builds its layout from the XAML file.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyReMeasureView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyReMeasureView : BaseView
    {
        public PlaneSurveyReMeasureView()
        {
            InitializeComponent();
        }
    }
}
