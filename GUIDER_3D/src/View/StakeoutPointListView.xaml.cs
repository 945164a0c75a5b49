namespace ProjectSally.View
{
    /// <summary>
    /// 杭打ち測量　杭一覧画面
    /// </summary>
    public partial class StakeoutPointListView : BaseView
    {
        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタです
        /// </summary>
        public StakeoutPointListView()
        {
            // Only loads the XAML; this code-behind adds no other behavior.
            InitializeComponent();
        }
        #endregion
    }
}
