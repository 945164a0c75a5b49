namespace ProjectSally.View
{
    /// <summary>
    /// 杭打ち測量　全体画面
    /// </summary>
    public partial class StakeoutOverallView : BaseView
    {
        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタです
        /// </summary>
        public StakeoutOverallView()
        {
            // Only loads the XAML; this code-behind adds no other behavior.
            InitializeComponent();
        }

        #endregion
    }
}
