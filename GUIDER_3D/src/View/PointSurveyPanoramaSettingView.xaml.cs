/*
 * Code-behind for a BaseView view; its constructor calls InitializeComponent to build the
 * markup-declared settings controls.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// PointSurveyPanoramaSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class PointSurveyPanoramaSettingView : BaseView
    {
        public PointSurveyPanoramaSettingView()
        {
            InitializeComponent();
        }
    }
}
