/*
 * Code-behind for a BaseView-derived view; the constructor only builds its XAML-defined element
 * tree.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    public partial class ListCoordForCICView : BaseView
    {
        #region 生成・破棄

        public ListCoordForCICView() : base()
        {
            InitializeComponent();
        }

        #endregion

    }
}
