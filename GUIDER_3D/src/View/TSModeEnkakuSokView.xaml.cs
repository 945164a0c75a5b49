namespace ProjectSally.View
{
    /// <summary>
    /// TSModeEnkakuSokView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeEnkakuSokView : BaseView
    {
        public TSModeEnkakuSokView()
        {
            InitializeComponent();
        }
    }
}
