/*
 * BaseView subclass code-behind whose constructor builds the list layout declared in the paired
 * XAML.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyCheckPointListView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyCheckPointListView : BaseView
    {
        public PlaneSurveyCheckPointListView()
        {
            InitializeComponent();
        }
    }
}
