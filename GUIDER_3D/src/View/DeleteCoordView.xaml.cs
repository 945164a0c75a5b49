namespace ProjectSally.View
{
    /// <summary>
    /// 座標の削除
    /// </summary>
    public partial class DeleteCoordView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeleteCoordView()
        {
            // Only loads the markup; deletion has no code-behind logic.
            InitializeComponent();
        }
    }
}
