/*
 * Code-behind for a BaseView view; construction loads its XAML layout.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// PointSurveySetupView.xaml の相互作用ロジック
    /// </summary>
    public partial class PointSurveySetupView : BaseView
    {
        public PointSurveySetupView()
        {
            InitializeComponent();
        }
    }
}
