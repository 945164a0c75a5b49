/*
 * Code-behind for a BaseView screen whose only logic is building its XAML layout.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// JudanSurveySeidoDspView.xaml の相互作用ロジック
    /// </summary>
    public partial class JudanSurveySeidoDspView : BaseView
    {
        public JudanSurveySeidoDspView()
        {
            InitializeComponent();
        }
    }
}
