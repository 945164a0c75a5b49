namespace ProjectSally.View
{
    /// <summary>
    /// 杭打ち交点計算画面
    /// </summary>
    public partial class StakeoutIntersectionCalcView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StakeoutIntersectionCalcView()
        {
            // Only loads the XAML; this code-behind adds no other behavior.
            InitializeComponent();
        }
    }
}
