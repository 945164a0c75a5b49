/*
 * Code-behind whose only work is building this screen's layout from XAML.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// TrvCalcResultView.xaml の相互作用ロジック
    /// </summary>
    public partial class TrvCalcResultView : BaseView
    {
        public TrvCalcResultView()
        {
            InitializeComponent();
        }
    }
}
