/*
 * Code-behind for a BaseView screen; construction only builds the XAML layout.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// JudanSurveySeekView.xaml の相互作用ロジック
    /// </summary>
    public partial class JudanSurveySeekView : BaseView
    {
        public JudanSurveySeekView()
        {
            InitializeComponent();
        }
    }
}
