/*
 * Code-behind for the status check screen; it only loads its XAML layout and adds no logic.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// 状態確認画面
    /// </summary>
    public partial class TSModeJknView : BaseView
    {
        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタです
        /// </summary>
        public TSModeJknView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
