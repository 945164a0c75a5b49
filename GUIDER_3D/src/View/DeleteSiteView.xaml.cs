/*
 * BaseView code-behind; the constructor loads this view's XAML layout.
 */
namespace ProjectSally.View
{
    public partial class DeleteSiteView : BaseView
    {
        public DeleteSiteView()
        {
            InitializeComponent();
        }
    }
}
