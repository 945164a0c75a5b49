/*
 * Code-behind whose constructor just builds this screen's XAML-defined layout.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// MensekiHeronListView.xaml の相互作用ロジック
    /// </summary>
    public partial class MensekiHeronListView : BaseView
    {
        public MensekiHeronListView()
        {
            InitializeComponent();
        }
    }
}
