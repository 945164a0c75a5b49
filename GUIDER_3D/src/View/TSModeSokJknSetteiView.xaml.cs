/*
 * Code-behind for the distance condition settings screen; it only loads its XAML layout, nothing
 * else.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// 測距条件設定
    /// </summary>
    public partial class TSModeSokJknSetteiView : BaseView
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public TSModeSokJknSetteiView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
