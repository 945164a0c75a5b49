/*
 * Code-behind whose constructor only builds this screen's layout from its XAML.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// KoutenSearchView.xaml の相互作用ロジック
    /// </summary>
    public partial class KoutenSearchView : BaseView
    {
        public KoutenSearchView()
        {
            InitializeComponent();
        }
    }
}
