namespace ProjectSally.View
{
    /// <summary>
    /// TSModeKadodashi2PointView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeKadodashi2PointView : BaseView
    {
        public TSModeKadodashi2PointView()
        {
            InitializeComponent();
        }
    }
}
