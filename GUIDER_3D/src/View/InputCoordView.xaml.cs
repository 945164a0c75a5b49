/*
 * Code-behind for the debug screen for entering coordinate strings; its constructor only loads the
 * XAML layout.
 */
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// 座標文字列を入力（デバッグ用）
    /// </summary>
    public partial class InputCoordView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputCoordView()
        {
            InitializeComponent();
        }
    }
}
