/*
 * Code-behind for the read-only coordinate management screen, which only loads its XAML.
 */
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;
using ProjectSally.Controls;
using ProjectSally.Model;

namespace ProjectSally.View
{
    public partial class ReadonlyCoordManageView : BaseView
    {
        public ReadonlyCoordManageView()
        {
            InitializeComponent();
        }
    }
}
