namespace ProjectSally.View
{
    /// <summary>
    /// TSMode3PointSetupView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSMode3PointSetupView : BaseView
    {
        public TSMode3PointSetupView()
        {
            InitializeComponent();
        }
    }
}
