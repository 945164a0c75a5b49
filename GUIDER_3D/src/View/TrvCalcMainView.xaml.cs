namespace ProjectSally.View
{
    /// <summary>
    /// TrvCalcMainView.xaml の相互作用ロジック
    /// </summary>
    public partial class TrvCalcMainView : BaseView
    {
        public TrvCalcMainView()
        {
            InitializeComponent();
        }
    }
}
