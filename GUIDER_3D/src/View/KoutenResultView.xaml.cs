/*
 * Code-behind for a BaseView screen that only builds its XAML-defined layout.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// KoutenResultView.xaml の相互作用ロジック
    /// </summary>
    public partial class KoutenResultView : BaseView
    {
        public KoutenResultView()
        {
            InitializeComponent();
        }
    }
}
