namespace ProjectSally.View
{
    /// <summary>
    /// TSModeKadodashiResultView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeKadodashiResultView : BaseView
    {
        public TSModeKadodashiResultView()
        {
            InitializeComponent();
        }
    }
}
