namespace ProjectSally.View
{
    /// <summary>
    /// TSModeShindashi1PointView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeShindashi1PointView : BaseView
    {
        public TSModeShindashi1PointView()
        {
            InitializeComponent();
        }
    }
}
