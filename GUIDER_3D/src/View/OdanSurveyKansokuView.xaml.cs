using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// 器械高・反射高設定に対応するコードビハインドです。
    /// </summary>
    public partial class OdanSurveyKansokuView : BaseView
    {
        #region メンバ変数

        /// <summary>
        /// ビューモデルです
        /// </summary>
        private ViewModel.OdanSurveyKansokuViewModel _vm = null;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanSurveyKansokuView() : base()
        {
            // InitializeComponent must come before the DataContext is read, because the XAML
            // creates the view model.
            InitializeComponent();

            // This is null if the DataContext is of another type, and the handlers below do not
            // check for that.
            _vm = this.DataContext as ViewModel.OdanSurveyKansokuViewModel;
        }

        #region テキスト入力フォーカスイベント
        /// <summary>
        /// 前視　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Fs_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the field passes the foresight value to the view model for handling.
            _vm.FsLostFocused();
        }

        /// <summary>
        /// メモ　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Memo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the memo field also covers text that was put in from the note menu.
            _vm.MemoLostFocused();
        }

        /// <summary>
        /// PR鉛直角　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pvd_LostFocus(object sender, RoutedEventArgs e)
        {
            _vm.PvdLostFocused();
        }

        /// <summary>
        /// PR水平角　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Phd_LostFocus(object sender, RoutedEventArgs e)
        {
            _vm.PhdLostFocused();
        }

        /// <summary>
        /// 視準高　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Kh_LostFocus(object sender, RoutedEventArgs e)
        {
            _vm.KhLostFocused();
        }

        /// <summary>
        /// 名称　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TpName_LostFocus(object sender, RoutedEventArgs e)
        {
            _vm.TpNameLostFocused();
        }
        #endregion

        #region ボタン関連

        /// <summary>
        /// 入力ボタン　クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Memo_Click(object sender, RoutedEventArgs e)
        {
            // The note menu is looked up as a resource on each click, so a missing key would make
            // the cast give null here.
            ContextMenu cm = this.FindResource("MemoContextMenu") as ContextMenu;
            // The menu is anchored to the clicked button so that it opens beside it, not at the
            // mouse position.
            cm.PlacementTarget = (sender as Button);
            cm.Placement = System.Windows.Controls.Primitives.PlacementMode.Right;
            // Setting IsOpen shows the menu in code, so a plain click is enough without a
            // right-click.
            cm.IsOpen = true;
        }
        #endregion

    }
}
