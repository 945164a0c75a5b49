namespace ProjectSally.View
{
    /// <summary>
    /// MensekiRensokuView.xaml の相互作用ロジック
    /// </summary>
    public partial class MensekiRenzokuView : BaseView
    {
        /// <summary>
        /// 面積連続計算入力画面のコンストラクタです
        /// </summary>
        public MensekiRenzokuView()
            : base()
        {
            this.InitializeComponent();
        }
    }
}
