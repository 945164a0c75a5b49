/*
 * Code-behind for the observation point settings input screen: after building its controls it
 * stores the view model taken from its DataContext, and when the foresight input loses focus it
 * passes that event on to the view model's FsLostFocused.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// 観測点設定_入力画面に対応するコードビハインドです。
    /// </summary>
    public partial class OdanSurveySettiInpView : BaseView
    {
        #region メンバ変数

        /// <summary>
        /// ビューモデルです
        /// </summary>
        private ViewModel.OdanSurveySettiInpViewModel _vm = null;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanSurveySettiInpView() : base()
        {
            InitializeComponent();

            // This is read only after InitializeComponent so a DataContext set in markup is
            // present; the as cast yields null for any other type.
            _vm = this.DataContext as ViewModel.OdanSurveySettiInpViewModel;
        }

        #region テキスト入力フォーカスイベント
        /// <summary>
        /// 前視　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Fs_LostFocus(object sender, RoutedEventArgs e)
        {
            _vm.FsLostFocused();
        }
        #endregion
    }
}
