/*
 * Code-behind for the one-point offset screen; it only loads its XAML layout and adds no logic.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// オフセット計算(一点)
    /// </summary>
    public partial class TSModeKadodashi1PointOffsetView : BaseView
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public TSModeKadodashi1PointOffsetView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
