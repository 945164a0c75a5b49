using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// MeasureConditionsView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MeasureConditionsView : BaseView
    {
        /// <summary>
        /// Code-behind only loads the XAML; measurement-condition behaviour lives in the bound view
        /// model, not here.
        /// </summary>
        public MeasureConditionsView()
        {
            InitializeComponent();
        }
    }
}
