/*
 * BaseView code-behind whose constructor loads the XAML-defined layout.
 */
namespace ProjectSally.View
{
    public partial class SelectSiteView : BaseView
    {
        public SelectSiteView()
        {
            InitializeComponent();
        }
    }
}
