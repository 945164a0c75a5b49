namespace ProjectSally.View
{
    /// <summary>
    /// TSModeKadodashiMenuView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeKadodashiMenuView : BaseView
    {
        public TSModeKadodashiMenuView()
        {
            InitializeComponent();
        }
    }
}
