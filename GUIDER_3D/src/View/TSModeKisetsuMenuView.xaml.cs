namespace ProjectSally.View
{
    /// <summary>
    /// TSModeKisetsuMenuView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeKisetsuMenuView : BaseView
    {
        public TSModeKisetsuMenuView()
        {
            InitializeComponent();
        }
    }
}
