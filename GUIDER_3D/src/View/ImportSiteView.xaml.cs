/*
 * Code-behind whose only work is building this screen's XAML-defined layout on construction.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// ImportSiteView.xaml の相互作用ロジック
    /// </summary>
    public partial class ImportSiteView : BaseView
    {
        public ImportSiteView()
        {
            InitializeComponent();
        }
    }
}
