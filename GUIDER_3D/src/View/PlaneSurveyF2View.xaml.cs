/*
 * Code-behind of a BaseView view; its constructor loads the XAML-defined layout.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyF2View.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyF2View : BaseView
    {
        public PlaneSurveyF2View()
        {
            InitializeComponent();
        }
    }
}
