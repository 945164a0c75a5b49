namespace ProjectSally.View
{
    /// <summary>
    /// TSModeHeightSetupView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeHeightSetupView : BaseView
    {
        public TSModeHeightSetupView()
        {
            InitializeComponent();
        }
    }
}
