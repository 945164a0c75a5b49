using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// TurnToolsView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class TurnToolsView : BaseView
    {
        /// <summary>
        /// Code-behind only loads the XAML; turning tool commands come from the bound view model.
        /// </summary>
        public TurnToolsView()
        {
            InitializeComponent();
        }
    }
}
