/*
 * Code-behind for the instrument setup screen; it only loads its XAML layout and adds no logic.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// 器械設置
    /// </summary>
    public partial class TSModeRegCoordView : BaseView
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TSModeRegCoordView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
