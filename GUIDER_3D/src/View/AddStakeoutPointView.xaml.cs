namespace ProjectSally.View
{
    /// <summary>
    /// 杭打ち測量　杭情報追加画面
    /// </summary>
    public partial class AddStakeoutPointView : BaseView
    {
        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタです
        /// </summary>
        public AddStakeoutPointView()
        {
            // Only loads the XAML; this code-behind adds no other behavior.
            InitializeComponent();
        }

        #endregion
    }
}
