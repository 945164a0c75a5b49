namespace ProjectSally.View
{
    /// <summary>
    /// 杭打ち測量　作業画面条件部画面
    /// </summary>
    public partial class StakeoutConditionView : BaseView
    {
        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタです
        /// </summary>
        public StakeoutConditionView()
        {
            // Only loads the XAML; this code-behind adds no other behavior.
            InitializeComponent();
        }

        #endregion
    }
}
