/*
 * Code-behind for a BaseView that only loads its XAML-defined layout.
 */
using System.Windows;

namespace ProjectSally.View
{
    public partial class ConnectionView : BaseView
    {
        public ConnectionView()
        {
            this.InitializeComponent();
        }
    }
}
