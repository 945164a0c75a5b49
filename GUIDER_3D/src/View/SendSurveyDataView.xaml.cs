/*
 * Code-behind of a BaseView view; the constructor builds its XAML layout.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// SendSurveyDataView.xaml の相互作用ロジック
    /// </summary>
    public partial class SendSurveyDataView : BaseView
    {
        public SendSurveyDataView()
        {
            InitializeComponent();
        }
    }
}
