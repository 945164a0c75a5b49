/*
 * BaseView code-behind whose constructor calls InitializeComponent to load the markup-defined menu
 * layout.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// CalcInstrumentCoordMenuView.xaml の相互作用ロジック
    /// </summary>
    public partial class CalcInstrumentCoordMenuView : BaseView
    {
        public CalcInstrumentCoordMenuView()
        {
            InitializeComponent();
        }
    }
}
