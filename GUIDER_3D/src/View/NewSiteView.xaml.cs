/*
 * Code-behind for a BaseView view; construction just loads its XAML.
 */
namespace ProjectSally.View
{
    public partial class NewSiteView : BaseView
    {
        public NewSiteView()
        {
            InitializeComponent();
        }
    }
}
