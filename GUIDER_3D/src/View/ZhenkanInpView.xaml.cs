namespace ProjectSally.View
{
    /// <summary>
    /// ZhenkanInpView.xaml の相互作用ロジック
    /// </summary>
    public partial class ZhenkanInpView : BaseView
    {
        public ZhenkanInpView()
        {
            InitializeComponent();
        }
    }
}
