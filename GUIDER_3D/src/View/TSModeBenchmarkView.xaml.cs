namespace ProjectSally.View
{
    /// <summary>
    /// TSModeBenchmarkView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeBenchmarkView : BaseView
    {
        public TSModeBenchmarkView()
        {
            InitializeComponent();
        }
    }
}
