/*
 * BaseView subclass code-behind; the constructor creates the elements described by the matching
 * XAML file.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// CalcInstrumentCoordResultView.xaml の相互作用ロジック
    /// </summary>
    public partial class CalcInstrumentCoordResultView : BaseView
    {
        public CalcInstrumentCoordResultView()
        {
            InitializeComponent();
        }
    }
}
