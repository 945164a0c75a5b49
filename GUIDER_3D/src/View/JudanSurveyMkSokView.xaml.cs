/*
 * Connects this screen to its JudanSurveyMkSokViewModel. The constructor takes the view model from
 * DataContext, the Loaded handler gives it two named controls, and the two focus-out handlers
 * forward to view-model methods. The controls are handed over only at Loaded, so the view model
 * does not hold them before the view has loaded.
 */
using System.Windows;
using System.Windows.Controls;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// JudanSurveyMkSokView.xaml の相互作用ロジック
    /// </summary>
    public partial class JudanSurveyMkSokView : BaseView
    {
        private JudanSurveyMkSokViewModel _model;

        public JudanSurveyMkSokView()
        {
            this.InitializeComponent();
            // The view model is read once, right after InitializeComponent, so this relies on the
            // XAML having set DataContext; a later DataContext change is not picked up here.
            this._model = this.DataContext as JudanSurveyMkSokViewModel;
            this.Loaded += JudanSurveyMkSokView_Loaded;
        }

        #region イベント処理
        /// <summary>
        /// 画面表示イベント処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void JudanSurveyMkSokView_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs at Loaded, not in the constructor, so the view model gets the controls once the
            // view is loaded.
            _model.NbxTuika = nbxTuika;
            _model.GridMkSok = gridMkSok;
        }

        /// <summary>
        /// Tuikaフォーカスアウトイベント処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void Tuika_LostFocus(object sender, RoutedEventArgs e)
        {
            _model.Tuika_LostFocus();
        }

        /// <summary>
        /// Nameフォーカスアウトイベント処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void Name_LostFocus(object sender, RoutedEventArgs e)
        {
            _model.Name_LostFocus();
        }
        #endregion
    }
}
