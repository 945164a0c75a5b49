namespace ProjectSally.View
{
    /// <summary>
    /// TSMode2PointSetupView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSMode2PointSetupView : BaseView
    {
        public TSMode2PointSetupView()
        {
            InitializeComponent();
        }
    }
}
