/*
 * Code-behind for a BaseView-derived view that only loads its XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    public partial class CoordManageView : BaseView
    {
        public CoordManageView():base()
        {
            InitializeComponent();
        }
    }
}
