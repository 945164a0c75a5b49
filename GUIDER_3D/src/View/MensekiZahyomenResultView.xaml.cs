namespace ProjectSally.View
{
    /// <summary>
    /// MensekiZahyomenResultView.xaml の相互作用ロジック
    /// </summary>
    public partial class MensekiZahyomenResultView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MensekiZahyomenResultView()
        {
            InitializeComponent();
        }
    }
}
