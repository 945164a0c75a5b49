/*
 * Code-behind for a BaseView-derived view whose constructor only loads the XAML-defined element
 * tree.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    public partial class EditCoordForCICView : BaseView
    {
        #region 生成・破棄

        public EditCoordForCICView():base()
        {
            InitializeComponent();
        }

        #endregion
    }
}
