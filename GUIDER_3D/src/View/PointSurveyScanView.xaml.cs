/*
 * BaseView code-behind; the constructor creates the controls declared in XAML.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// PointSurveyScanView.xaml の相互作用ロジック
    /// </summary>
    public partial class PointSurveyScanView : BaseView
    {
        public PointSurveyScanView()
        {
            InitializeComponent();
        }
    }
}
