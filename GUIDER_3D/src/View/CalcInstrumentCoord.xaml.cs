/*
 * Code-behind for a BaseView-derived WPF view; its constructor loads the XAML layout.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// CalcInstrumentCoord.xaml の相互作用ロジック
    /// </summary>
    public partial class CalcInstrumentCoord : BaseView
    {
        public CalcInstrumentCoord()
        {
            InitializeComponent();
        }
    }
}
