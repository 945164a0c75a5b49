/*
 * Code-behind for the two-point offset screen; it only loads its XAML layout and adds no logic.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// オフセット計算(二点)
    /// </summary>
    public partial class TSModeKadodashi2PointOffsetView : BaseView
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public TSModeKadodashi2PointOffsetView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
