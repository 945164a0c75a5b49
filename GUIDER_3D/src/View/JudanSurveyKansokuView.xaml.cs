using System.Windows;

namespace ProjectSally.View
{
    /// <summary>
    /// 観測画面に対応するコードビハインドです。
    /// </summary>
    public partial class JudanSurveyKansokuView : BaseView
    {
        #region メンバ変数
        /// <summary>
        /// ビューモデルです
        /// </summary>
        private ViewModel.JudanSurveyKansokuViewModel _model = null;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JudanSurveyKansokuView()
        {
            // InitializeComponent must run first, because the XAML sets the DataContext that is
            // read on the next line.
            InitializeComponent();

            // The cast gives null if the DataContext is not this view model, and every handler
            // below would then throw on _model.
            _model = DataContext as ViewModel.JudanSurveyKansokuViewModel;

            // The NumericBox fields are passed on Loaded rather than in the constructor, so the
            // view model gets them when the screen is shown.
            this.Loaded += JudanSurveyKansokuView_Loaded;
        }

        private void JudanSurveyKansokuView_Loaded(object sender, RoutedEventArgs e)
        {
            //ViewModelからNumericBoxに触るために、上下限情報をフォーカスを当てる前にViewModelに渡す
            _model.NmbTui_TS = this.nmbTui_TS;
            // All four NumericBox controls must be assigned before SetInputLimitation runs, since
            // it reads their limit settings.
            _model.NmbTui_LV = this.nmbTui_LV;
            _model.NmbPls_TS = this.nmbPls_TS;
            _model.NmbPls_LV = this.nmbPls_LV;

            // This must run after the four controls are assigned and before any input field takes
            // focus, so the limits are in place.
            _model.SetInputLimitation();
        }

        #region テキスト入力フォーカスイベント
        /// <summary>
        /// TL　プラス　左右　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlHd_LostFocus(object sender, RoutedEventArgs e)
        {
            // Each LostFocus handler only passes the typed value on to the view model, which holds
            // all the checking logic.
            _model.PlHd_LostFocus();
        }

        /// <summary>
        /// TL　プラス　上下　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlVd_LostFocus(object sender, RoutedEventArgs e)
        {
            _model.PlVd_LostFocus();
        }

        /// <summary>
        /// TL　マイナス　上下　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LvVd_LostFocus(object sender, RoutedEventArgs e)
        {
            _model.LvVd_LostFocus();
        }

        /// <summary>
        /// TL　マイナス　左右　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LvKh_LostFocus(object sender, RoutedEventArgs e)
        {
            _model.LvKh_LostFocus();
        }

        /// <summary>
        /// TL　マイナス　視準高　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LvV2_LostFocus(object sender, RoutedEventArgs e)
        {
            _model.LvV2_LostFocus();
        }

        /// <summary>
        /// 名称　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Name_LostFocus(object sender, RoutedEventArgs e)
        {
            // The name field is handed over on focus loss, in the same way as the numeric fields.
            _model.Name_LostFocus();
        }

        /// <summary>
        /// 追加TP番号　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tui_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the added TP number field passes its value to the view model, like the other
            // fields.
            _model.Tui_LostFocus();
        }

        /// <summary>
        /// 仮想既知点番号　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Stn_LostFocus(object sender, RoutedEventArgs e)
        {
            _model.Stn_LostFocus();
        }

        /// <summary>
        /// プラス　入力フォーカスが外れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pls_LostFocus(object sender, RoutedEventArgs e)
        {
            _model.Pls_LostFocus();
        }
        #endregion
    }
}
