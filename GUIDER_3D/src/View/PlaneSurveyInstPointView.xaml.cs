/*
 * BaseView code-behind; constructing it calls InitializeComponent to create the XAML-declared
 * controls.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyInstPointView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyInstPointView : BaseView
    {
        public PlaneSurveyInstPointView()
        {
            InitializeComponent();
        }
    }
}
