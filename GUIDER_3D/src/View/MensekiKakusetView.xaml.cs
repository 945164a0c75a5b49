namespace ProjectSally.View
{
    /// <summary>
    /// MensekiKakusetView.xaml の相互作用ロジック
    /// </summary>
    public partial class MensekiKakusetView : BaseView
    {
        /// <summary>
        /// 面積格点入力画面のコンストラクタ郡です
        /// </summary>
        public MensekiKakusetView()
            : base()
        {
            this.InitializeComponent();
        }
    }
}
