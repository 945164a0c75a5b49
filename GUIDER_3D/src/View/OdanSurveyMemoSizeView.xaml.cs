/*
 * Code-behind that loads its XAML and keeps the DataContext as its view model in _vm.
 */
using ProjectSally.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// OdanSurveyMemoSizeView.xaml の相互作用ロジック
    /// </summary>
    public partial class OdanSurveyMemoSizeView : BaseView
    {
        OdanSurveyMemoSizeViewModel _vm = null;
        public OdanSurveyMemoSizeView()
        {
            InitializeComponent();
            // Null if DataContext is not an OdanSurveyMemoSizeViewModel.
            _vm = DataContext as OdanSurveyMemoSizeViewModel;
        }
    }
}
