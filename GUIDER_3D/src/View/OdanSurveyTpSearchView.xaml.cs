namespace ProjectSally.View
{
    /// <summary>
    /// OdanSurveyTpSearchView.xaml の相互作用ロジック
    /// </summary>
    public partial class OdanSurveyTpSearchView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanSurveyTpSearchView()
        {
            InitializeComponent();
        }
    }
}
