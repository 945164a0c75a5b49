namespace ProjectSally.View
{
    /// <summary>
    /// TSModeShindashi2PointView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeShindashi2PointView : BaseView
    {
        public TSModeShindashi2PointView()
        {
            InitializeComponent();
        }
    }
}
