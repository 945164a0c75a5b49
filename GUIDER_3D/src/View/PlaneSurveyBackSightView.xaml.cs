/*
 * Code-behind for a BaseView view; the constructor loads the controls declared in its XAML.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyBackSightView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyBackSightView : BaseView
    {
        public PlaneSurveyBackSightView()
        {
            InitializeComponent();
        }
    }
}
