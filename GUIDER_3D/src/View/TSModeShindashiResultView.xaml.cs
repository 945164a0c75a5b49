namespace ProjectSally.View
{
    /// <summary>
    /// TSModeShindashiResultView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeShindashiResultView : BaseView
    {
        public TSModeShindashiResultView()
        {
            InitializeComponent();
        }
    }
}
