namespace ProjectSally.View
{
    /// <summary>
    /// CoordCollectMeasurePointListView.xaml の相互作用ロジック
    /// </summary>
    public partial class CoordCollectMeasurePointListView : BaseView
    {
        /// <summary>
        /// Builds the controls declared in CoordCollectMeasurePointListView.xaml; all behavior
        /// lives in XAML and the view model.
        /// </summary>
        public CoordCollectMeasurePointListView()
        {
            InitializeComponent();
        }
    }
}
