/*
 * Code-behind for the known-point observation screen: it builds its controls, keeps the view model
 * found in its DataContext, and forwards the height input's got-focus event to that view model's
 * KHyokoFocused.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// 既知点観測画面に対応するコードビハインドです。
    /// </summary>
    public partial class OdanSurveyKichiView : BaseView
    {
        #region メンバ変数

        /// <summary>
        /// ビューモデルです
        /// </summary>
        private ViewModel.OdanSurveyKichiViewModel _vm = null;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanSurveyKichiView()
        {
            InitializeComponent();

            // This runs after InitializeComponent so that a DataContext assigned in markup is
            // already set; the as cast leaves _vm null if the DataContext is another type.
            _vm = this.DataContext as ViewModel.OdanSurveyKichiViewModel;
        }

        #region テキスト入力フォーカスイベント
        /// <summary>
        /// 入力用高さ　入力フォーカスを得たとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KHyoko_GotFocus(object sender, RoutedEventArgs e)
        {
            _vm.KHyokoFocused();
        }
        #endregion
    }
}
