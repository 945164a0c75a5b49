namespace ProjectSally.View
{
    /// <summary>
    /// 杭打ち測量 全体設定画面
    /// </summary>
    public partial class StakeoutOverallSettingView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StakeoutOverallSettingView()
        {
            // Only loads the XAML; this code-behind adds no other behavior.
            InitializeComponent();
        }
    }
}
