namespace ProjectSally.View
{
    /// <summary>
    /// ZhenkanSelectView.xaml の相互作用ロジック
    /// </summary>
    public partial class ZhenkanSelectView : BaseView
    {
        public ZhenkanSelectView()
        {
            InitializeComponent();
        }
    }
}
