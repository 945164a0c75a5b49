namespace ProjectSally.View
{
    /// <summary>
    /// TrvCalcReferenceView.xaml の相互作用ロジック
    /// </summary>
    public partial class TrvCalcReferenceView : BaseView
    {
        public TrvCalcReferenceView()
        {
            InitializeComponent();
        }
    }
}
