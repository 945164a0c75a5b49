/*
 * Code-behind of a BaseView view; constructing it runs InitializeComponent to build the
 * XAML-declared detail layout.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// CalcInstrumentCoordResultDetailView.xaml の相互作用ロジック
    /// </summary>
    public partial class CalcInstrumentCoordResultDetailView : BaseView
    {
        public CalcInstrumentCoordResultDetailView()
        {
            InitializeComponent();
        }
    }
}
