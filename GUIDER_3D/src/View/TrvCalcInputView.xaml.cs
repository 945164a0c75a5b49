namespace ProjectSally.View
{
    /// <summary>
    /// TrvCalcInputView.xaml の相互作用ロジック
    /// </summary>
    public partial class TrvCalcInputView : BaseView
    {
        public TrvCalcInputView()
        {
            InitializeComponent();
        }
    }
}
