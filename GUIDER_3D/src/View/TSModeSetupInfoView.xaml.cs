namespace ProjectSally.View
{
    /// <summary>
    /// TSModeSetupInfoView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeSetupInfoView : BaseView
    {
        public TSModeSetupInfoView()
        {
            InitializeComponent();
        }
    }
}
