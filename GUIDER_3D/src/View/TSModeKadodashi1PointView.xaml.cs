namespace ProjectSally.View
{
    /// <summary>
    /// TSModeKadodashi1PointView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeKadodashi1PointView : BaseView
    {
        public TSModeKadodashi1PointView()
        {
            InitializeComponent();
        }
    }
}
