/*
 * Code-behind for a BaseView subclass; the constructor simply loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// TSModeZhyHknView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeZhyHknView : BaseView
    {
        public TSModeZhyHknView()
        {
            // Creates the XAML-declared controls before anything accesses them.
            InitializeComponent();
        }
    }
}
