/*
 * Code-behind for a BaseView screen; its constructor just builds the controls declared in XAML.
 */
using ProjectSally.ViewModel;
using System.CodeDom.Compiler;
using System.Windows.Markup;

namespace ProjectSally.View
{
    public partial class CopySiteView : BaseView
    {
        public CopySiteView()
        {
            InitializeComponent();
        }
    }
}
