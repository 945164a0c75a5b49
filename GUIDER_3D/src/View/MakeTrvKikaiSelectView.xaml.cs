/*
 * Adds a long-press context menu to this selection screen's number text box. The constructor
 * builds a one-item menu once; choosing the item opens a coordinate list popup and writes the
 * picked number into the MakeTrvKikaiSelectViewModel. The long-press handler is attached each time
 * the view becomes visible while the registered input type is InputType.No, and detached whenever
 * it becomes hidden.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// MakeTrvKikaiSelectView.xaml の相互作用ロジック
    /// </summary>
    public partial class MakeTrvKikaiSelectView : BaseView
    {
        #region メンバ変数
        /// <summary>
        /// 局番コンテキストメニュー
        /// </summary>
        private ContextMenu _contextMenu;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 自由点計算(任意点計算方式)_移動局選択画面のコンストラクタです
        /// </summary>
        public MakeTrvKikaiSelectView()
        {
            InitializeComponent();

            // コンテキストメニュー作成
            this.CreateContextMenu();

        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// コンテキストメニュー作成
        /// </summary>
        private void CreateContextMenu()
        {
            // コンテキストメニュー作成
            _contextMenu = new ContextMenu();
            // The menu is built in code, so it takes the application's default ContextMenu style
            // explicitly.
            _contextMenu.Style = Application.Current.Resources[typeof(ContextMenu)] as Style;
            // 「一覧より選択」メニュー作成
            var selectMenu = new MenuItem() { Header = ProjectSally.Properties.Resources.CoordInputContextMenu1, Style = Application.Current.Resources["ContextMenuItemStyle"] as Style, FontSize = (double)new FontSizeConverter().ConvertFrom("12pt") };
            selectMenu.Click += async(s, e) =>
            {
                var select = await PopupMasterModel.Instance().PopupAsync<DbCoordinateExt>(PopupType.ListCoordForCIC, PopupType.MakeTrvKikaiSelect, null);
                // The view model is read at click time rather than cached, so the current
                // DataContext is used.
                var vm = this.DataContext as MakeTrvKikaiSelectViewModel;
                if (vm != null)
                {
                    // Only the number depends on a non-null popup result; the selection type is
                    // set to Specifiyied either way.
                    if (select != null)
                    {
                        vm.KikaiNo = select.No;
                    }
                    vm.KikaiSelect = KikaiSelectType.Specifiyied;
                }
            };
            _contextMenu.Items.Add(selectMenu);
        }

        /// <summary>
        /// 長押し処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_LongPressed(object sender, System.EventArgs e)
        {
            // The menu is anchored below whichever text box raised the long press.
            this._contextMenu.PlacementTarget = sender as UIElement;
            this._contextMenu.Placement = PlacementMode.Bottom;
            this._contextMenu.IsOpen = true;
        }

        /// <summary>
        /// 表示状態変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible)
            {
                RegInput regInput = ProjectManager.GetContainer<RegInput>();
                // With no RegInput container, or any input type other than InputType.No, no
                // long-press handler is attached.
                if (regInput != null)
                {
                    if (regInput.Input == InputType.No)
                    {
                        //　長押し追加
                        this.NoTextBox.LongPressed += this.TextBox_LongPressed;
                    }
                }
            }
            else
            {
                // Detaching on hide keeps show/hide cycles from adding the handler more than once;
                // removing a handler that is not attached does nothing.
                this.NoTextBox.LongPressed -= this.TextBox_LongPressed;
            }
        }
        #endregion
    }
}
