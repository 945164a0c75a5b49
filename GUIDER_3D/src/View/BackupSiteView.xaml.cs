/*
 * Code-behind for a BaseView screen whose constructor only builds its XAML layout.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// BackupSiteView.xaml の相互作用ロジック
    /// </summary>
    public partial class BackupSiteView : BaseView
    {
        public BackupSiteView()
        {
            InitializeComponent();
        }
    }
}
