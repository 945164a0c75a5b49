/*
 * Code-behind for a BaseView screen; its constructor just builds the layout declared in XAML.
 */
using System.Windows;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// JOdanDataView.xaml の相互作用ロジック
    /// </summary>
    public partial class JOdanDataView : BaseView
    {
        public JOdanDataView()
        {
            InitializeComponent();
        }
    }
}
