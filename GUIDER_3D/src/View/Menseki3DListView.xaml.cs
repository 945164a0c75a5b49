/*
 * Code-behind for a BaseView screen that only builds its XAML layout.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// Menseki3DListView.xaml の相互作用ロジック
    /// </summary>
    public partial class Menseki3DListView : BaseView
    {
        public Menseki3DListView()
        {
            InitializeComponent();
        }
    }
}
