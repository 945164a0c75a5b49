/*
 * Code-behind for a BaseView view; the constructor builds the layout declared in XAML.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// CalcInstrumentCoordListView.xaml の相互作用ロジック
    /// </summary>
    public partial class CalcInstrumentCoordListView : BaseView
    {
        public CalcInstrumentCoordListView()
        {
            InitializeComponent();
        }
    }
}
