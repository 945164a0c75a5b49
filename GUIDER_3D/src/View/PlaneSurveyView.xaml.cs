/*
 * Code-behind of a BaseView view whose constructor loads its XAML layout.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyView : BaseView
    {
        public PlaneSurveyView()
        {
            InitializeComponent();
        }
    }
}
