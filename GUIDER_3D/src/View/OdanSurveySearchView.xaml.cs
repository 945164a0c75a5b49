namespace ProjectSally.View
{
    /// <summary>
    /// OdanSurveySearchView.xaml の相互作用ロジック
    /// </summary>
    public partial class OdanSurveySearchView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanSurveySearchView()
        {
            InitializeComponent();
        }
    }
}
