using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// 作業選択画面に対応するコードビハインドです。
    /// </summary>
    public partial class OdanSurveySagyoView : BaseView
    {
        #region メンバ変数
        /// <summary>
        /// ビューモデルです
        /// </summary>
        private ViewModel.OdanSurveySagyoViewModel _vm = null;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanSurveySagyoView()
        {
            // This call creates the view model from the XAML before it is read below.
            InitializeComponent();

            // _vm is null if the DataContext is not this view model type.
            _vm = this.DataContext as ViewModel.OdanSurveySagyoViewModel;
        }

        #region イベントハンドラ
        /// <summary>
        /// 作業名称　入力フォーカスを得たとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Snm_GotFocus(object sender, RoutedEventArgs e)
        {
            // This runs when the work name field gains focus, so the view model can act before
            // anything is typed.
            _vm.SnmFocused();
        }
        #endregion
    }
}
