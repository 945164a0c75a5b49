namespace ProjectSally.View
{
    /// <summary>
    /// OdanSurveyTrkSetView.xaml の相互作用ロジック
    /// </summary>
    public partial class OdanSurveyTrkSetView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanSurveyTrkSetView()
        {
            InitializeComponent();
        }
    }
}
