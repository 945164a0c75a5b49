namespace ProjectSally.View
{
    /// <summary>
    /// TSModeKnownSetupView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeKnownSetupView : BaseView
    {
        public TSModeKnownSetupView()
        {
            InitializeComponent();
        }
    }
}
