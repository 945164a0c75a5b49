namespace ProjectSally.View
{
    /// <summary>
    /// TSModeSetteiView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeSetteiView : BaseView
    {
        public TSModeSetteiView()
        {
            InitializeComponent();
        }
    }
}
