namespace ProjectSally.View
{
    /// <summary>
    /// 座標の表示と状態変更
    /// </summary>
    public partial class ListCoordView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListCoordView()
        {
            // Only loads the markup; listing has no code-behind logic.
            InitializeComponent();
        }
    }
}
