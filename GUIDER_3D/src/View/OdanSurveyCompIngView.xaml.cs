/*
 * Code-behind that loads its XAML and passes a cancel button press on to the view model taken from
 * DataContext.
 */
using ProjectSally.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// OdanSurveyCompIngView.xaml の相互作用ロジック
    /// </summary>
    public partial class OdanSurveyCompIngView : BaseView
    {
        OdanSurveyCompIngViewModel _model = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanSurveyCompIngView()
        {
            InitializeComponent();

            // The view model is captured once here; if DataContext is not an
            // OdanSurveyCompIngViewModel at this point, _model stays null and the button does
            // nothing.
            _model = DataContext as OdanSurveyCompIngViewModel;

        }

        /// <summary>
        /// キャンセルボタンが押された
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (_model != null)
            {
                _model.CalcCancel();
            }
        }
    }
}
